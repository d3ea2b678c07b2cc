/*
 * Subclasses decide whether a Localize component can be handled, create its ILocalizeTarget and
 * report the target Type.
 */
using System;
namespace I2.Loc;

public abstract class ILocalizeTargetDescriptor
{
	public string Name;
	public int Priority;
	public abstract bool CanLocalize(Localize cmp);
	public abstract ILocalizeTarget CreateTarget(Localize cmp);
	public abstract Type GetTargetType();
}
