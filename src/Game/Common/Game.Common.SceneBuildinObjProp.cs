/*
 * ePoint is 0, eLine and eTree set bits 8 and 9, and eMask, 0x300, covers both bits.
 */
namespace Game.Common;

public enum SceneBuildinObjProp
{
	ePoint = 0,
	eLine = 0x100,
	eTree = 0x200,
	eMask = 0x300
}
