using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Requires a Text component, since the outline modifies that text's mesh.
/// </summary>
[RequireComponent(typeof(Text))]
public class FontOutline : Shadow
{
	public override void ModifyMesh(VertexHelper vh)
	{
	}
}
