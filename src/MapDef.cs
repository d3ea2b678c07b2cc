using System.Collections.Generic;

/// <summary>
/// A map's definition: the instances to preload before entering it.
/// </summary>
public class MapDef
{
	public List<string> preload;
}
