// Stand-in for the Unity engine (headless): LayerMask, a bit per layer, interchangeable with int; the layers by name.
namespace UnityEngine
{
	public struct LayerMask
	{
		public int value;

		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int intVal) { return new LayerMask { value = intVal }; }

		/// <summary>The engine's built-in layers and the project's own, from the first user layer; -1 for a name not there.</summary>
		static readonly string[] s_layers = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Blocker" };

		public static int NameToLayer(string layerName)
		{
			return string.IsNullOrEmpty(layerName) ? -1 : System.Array.IndexOf(s_layers, layerName);
		}
	}
}
