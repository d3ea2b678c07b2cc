// Stand-in for I2 Localization (outside package): ILocalizeTarget, what a descriptor creates for a Localize; ILocalizeTargetDescriptor only names it.
namespace I2.Loc
{
	public interface ILocalizeTarget
	{
	}
}
