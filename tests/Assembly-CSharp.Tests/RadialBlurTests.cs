using UnityEngine;
using XLua;
using Xunit;

/// <summary>
/// The radial blur from Lua: the renderer feature adds its pass only while the blur has strength,
/// and the pass hands the effect's values to its material.
/// </summary>
public class RadialBlurTests
{
	[Fact]
	public void FeatureAddsPassThatSetsMaterialOnlyWithStrength()
	{
		TestGame.Boot();
		LuaEnv lua = LuaModule.luaEnv;
		lua.DoString("require 'RadialBlur'");
		LuaTable blur = LuaModule.GetNS("RadialBlurTest");

		lua.DoString("RadialBlurTest.Frame(1.5)");
		Assert.Equal(1, blur.Get<int>("passes"));
		Material material = blur.Get<Material>("material");
		Assert.Equal(1.5f, material.GetFloat(Shader.PropertyToID("_BlurFactor")));
		Assert.Equal(7, material.GetInt(Shader.PropertyToID("_Counts")));
		Assert.Equal(0.25f, material.GetFloat(Shader.PropertyToID("_XOffset")));
		Assert.Equal(-0.5f, material.GetFloat(Shader.PropertyToID("_YOffset")));

		lua.DoString("RadialBlurTest.Frame(0)");
		Assert.Equal(0, blur.Get<int>("passes"));
	}
}
