// Stand-in for the Unity engine (headless): Shader; Find gives a blank shader of that name, as missing art is a blank placeholder.
namespace UnityEngine
{
	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			return new Shader { name = name };
		}
	}
}
