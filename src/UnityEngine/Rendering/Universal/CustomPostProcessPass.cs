using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;
namespace UnityEngine.Rendering.Universal
{
    public class CustomPostProcessPass : ScriptableRenderPass
    {
        public void Setup(RenderPassEvent evt, RenderTargetIdentifier source)
        {
        }
        
        public override void Execute(ScriptableRenderContext context, ref RenderingData renderingData)
        {
        }
        
        private void Render(CommandBuffer cmd, ref RenderingData renderingData)
        {
        }
        
        private void DoRadianBlur(ref RenderingData renderingData, CommandBuffer cmd)
        {
        }
        
        public override void OnCameraCleanup(CommandBuffer cmd)
        {
        }
        
        private RenderTargetIdentifier m_Source;
        
        private const string k_RenderPostProcessingTag = "Render RadianBlurPostProcessing Effects";
        
        private RadianBlurEffect m_RadianBlur;
        
        private Material m_Material;
        
        /// <summary>
        /// Readonly, so these five IDs can only be assigned in a field initializer or in a
        /// constructor of this class.
        /// </summary>
        private readonly int _Counts;
        
        private readonly int _BlurFactor;
        
        private readonly int _XOffset;
        
        private readonly int _YOffset;
        
        private readonly int _MainTex;
        
        private RenderTargetHandle m_TemporaryColorTexture01;
    }
}
