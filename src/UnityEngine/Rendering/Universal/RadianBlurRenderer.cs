/*
 * Adds the radial blur pass to a URP renderer. Create builds the pass once and names the camera
 * colour target. AddRenderPasses runs for each camera, checks the volume effect and enqueues the
 * pass only when the effect is active, passing it the configured event and the colour target.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;
namespace UnityEngine.Rendering.Universal
{
    public class RadianBlurRenderer : ScriptableRendererFeature
    {
        public override void Create()
        {
            pass = new CustomPostProcessPass();
            // The id comes from the name "_CameraColorTexture", so the pass reads and writes the
            // renderer's colour texture by that global name.
            m_CameraColorAttachment.Init("_CameraColorTexture");
        }
        
        public override void AddRenderPasses(ScriptableRenderer renderer, ref RenderingData renderingData)
        {
            RadianBlurEffect effect = VolumeManager.instance.stack.GetComponent<RadianBlurEffect>();
            if (!effect.IsActive())
                return;
            pass.Setup(evt, m_CameraColorAttachment.Identifier());
            renderer.EnqueuePass(pass);
        }
        
        /// <summary>
        /// This public field can be set per feature.
        /// </summary>
        public RenderPassEvent evt = RenderPassEvent.AfterRenderingTransparents;
        
        private CustomPostProcessPass pass;
        
        private RenderTargetHandle m_CameraColorAttachment;
    }
}
