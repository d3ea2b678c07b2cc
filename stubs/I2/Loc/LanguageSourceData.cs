// Stand-in for I2 Localization (outside package): LanguageSourceData, the data of a language source; ILanguageSource only names it.
namespace I2.Loc
{
	public class LanguageSourceData
	{
	}
}
