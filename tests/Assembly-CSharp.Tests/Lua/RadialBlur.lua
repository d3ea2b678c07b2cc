-- The radial blur as a quality script drives it: the feature on a camera's renderer, its strength set on the volume stack.
RadialBlurTest = {}

local U = CS.UnityEngine.Rendering.Universal

function RadialBlurTest.Frame(strength)
	if not RadialBlurTest.renderer then
		RadialBlurTest.feature = CS.UnityEngine.ScriptableObject.CreateInstance(typeof(U.RadianBlurRenderer))
		RadialBlurTest.renderer = U.ScriptableRenderer()
		RadialBlurTest.renderer.rendererFeatures:Add(RadialBlurTest.feature)
	end
	local effect = CS.UnityEngine.Rendering.VolumeManager.instance.stack:GetComponent(typeof(U.RadianBlurEffect))
	effect.BlurFactor.value = strength
	effect.Counts.value = 7
	effect.XOffset.value = 0.25
	effect.YOffset.value = -0.5
	RadialBlurTest.renderer:Render()
	RadialBlurTest.passes = RadialBlurTest.renderer.activeRenderPassQueue.Count
	RadialBlurTest.material = effect.Mat
end
