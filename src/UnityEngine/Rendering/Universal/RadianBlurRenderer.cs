using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;
namespace UnityEngine.Rendering.Universal
{
    public class RadianBlurRenderer : ScriptableRendererFeature
    {
        public override void Create()
        {
        }
        
        public override void AddRenderPasses(ScriptableRenderer renderer, ref RenderingData renderingData)
        {
        }
        
        /// <summary>
        /// Sets where in the frame the pass is scheduled. It defaults to after transparents are
        /// rendered.
        /// </summary>
        public RenderPassEvent evt = RenderPassEvent.AfterRenderingTransparents;
        
        private CustomPostProcessPass pass;
        
        private RenderTargetHandle m_CameraColorAttachment;
    }
}
