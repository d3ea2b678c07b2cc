// Stand-in for the Unity engine (headless): Material, a shader and nothing drawn with it.
namespace UnityEngine
{
	public class Material : Object
	{
		public Material(Shader shader)
		{
			this.shader = shader;
			name = shader != null ? shader.name : "";
		}

		public Shader shader { get; set; }
	}
}
