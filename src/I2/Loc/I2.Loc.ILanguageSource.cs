/*
 * Implementers expose a readable and writable LanguageSourceData through the SourceData property.
 */
namespace I2.Loc;

public interface ILanguageSource
{
	LanguageSourceData SourceData { get; set; }
}
