/*
 * Applies a radial blur to the camera colour target as a Universal Render Pipeline pass. The
 * renderer feature calls Setup with an event and a source target and then enqueues the pass, so
 * Setup always runs before Execute. Execute reads the RadianBlurEffect from the current volume
 * stack and copies its parameters into the effect's material. It then blits the source through
 * that material into a temporary texture and copies the result back. OnCameraCleanup releases the
 * temporary texture.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;
namespace UnityEngine.Rendering.Universal
{
    public class CustomPostProcessPass : ScriptableRenderPass
    {
        public CustomPostProcessPass()
        {
            // Property IDs are resolved once here, so the per-frame SetInt and SetFloat calls
            // don't hash strings.
            _Counts = Shader.PropertyToID("_Counts");
            _BlurFactor = Shader.PropertyToID("_BlurFactor");
            _XOffset = Shader.PropertyToID("_XOffset");
            _YOffset = Shader.PropertyToID("_YOffset");
            _MainTex = Shader.PropertyToID("_MainTex");
            // Init only derives the handle's id from the name. The texture itself is allocated
            // later with GetTemporaryRT in DoRadianBlur.
            m_TemporaryColorTexture01.Init("_TemporaryColorTexture1");
        }

        public void Setup(RenderPassEvent evt, RenderTargetIdentifier source)
        {
            renderPassEvent = evt;
            m_Source = source;
        }
        
        public override void Execute(ScriptableRenderContext context, ref RenderingData renderingData)
        {
            // The stack is read again on every Execute, so blended volume values reach the
            // material each frame.
            m_RadianBlur = VolumeManager.instance.stack.GetComponent<RadianBlurEffect>();
            m_Material = m_RadianBlur.Mat;
            // Mat is null when the "RadianBlur" shader can't be found, and then the pass records
            // nothing.
            if (m_Material == null)
                return;
            CommandBuffer cmd = CommandBufferPool.Get(k_RenderPostProcessingTag);
            Render(cmd, ref renderingData);
            context.ExecuteCommandBuffer(cmd);
            CommandBufferPool.Release(cmd);
        }
        
        private void Render(CommandBuffer cmd, ref RenderingData renderingData)
        {
            // When BlurFactor is 0 no commands are recorded, but the empty buffer is still
            // executed and released.
            if (m_RadianBlur.IsActive())
                DoRadianBlur(ref renderingData, cmd);
        }
        
        private void DoRadianBlur(ref RenderingData renderingData, CommandBuffer cmd)
        {
            m_Material.SetInt(_Counts, m_RadianBlur.Counts.value);
            m_Material.SetFloat(_BlurFactor, m_RadianBlur.BlurFactor.value);
            m_Material.SetFloat(_XOffset, m_RadianBlur.XOffset.value);
            m_Material.SetFloat(_YOffset, m_RadianBlur.YOffset.value);
            // Blurs the camera's colour into a temporary target, then copies it back.
            cmd.GetTemporaryRT(m_TemporaryColorTexture01.id, Screen.width, Screen.height);
            // Exposes the source under the global name _MainTex for the shader to sample.
            cmd.SetGlobalTexture(_MainTex, m_Source);
            // The blur writes into the temporary target rather than into the source it reads from.
            // The second blit then copies the result back to the source.
            cmd.Blit(m_Source, m_TemporaryColorTexture01.Identifier(), m_Material);
            cmd.Blit(m_TemporaryColorTexture01.Identifier(), m_Source);
        }
        
        public override void OnCameraCleanup(CommandBuffer cmd)
        {
            // Frees the texture that DoRadianBlur allocated under the same id once the camera has
            // finished rendering.
            cmd.ReleaseTemporaryRT(m_TemporaryColorTexture01.id);
        }
        
        /// <summary>
        /// Set by Setup, which must run before Execute.
        /// </summary>
        private RenderTargetIdentifier m_Source;
        
        private const string k_RenderPostProcessingTag = "Render RadianBlurPostProcessing Effects";
        
        private RadianBlurEffect m_RadianBlur;
        
        private Material m_Material;
        
        private readonly int _Counts;
        
        private readonly int _BlurFactor;
        
        private readonly int _XOffset;
        
        private readonly int _YOffset;
        
        private readonly int _MainTex;
        
        private RenderTargetHandle m_TemporaryColorTexture01;
    }
}
