/*
 * A volume component holding the radial blur settings, which the volume system blends. It also
 * lazily builds the material the pass draws with. IsActive gates both the feature and the pass:
 * the blur runs only while BlurFactor is above zero.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering;
namespace UnityEngine.Rendering.Universal
{
    [Serializable]
    [VolumeComponentMenuForRenderPipeline("Custom/RadianBlurEffect", typeof(UniversalRenderPipeline))]
    public class RadianBlurEffect : VolumeComponent, IPostProcessComponent
    {
        public Material Mat
        {
            get
            {
                // Shader.Find is retried on each access until a material exists. If the shader is
                // missing, the getter returns null.
                if (!this.mat && Shader.Find("RadianBlur"))
                {
                    this.mat = new Material(Shader.Find("RadianBlur"));
                }
                return this.mat;
            }
        }
        
        public bool IsActive()
        {
            return BlurFactor.value > 0f;
        }
        
        public bool IsTileCompatible()
        {
            return false;
        }
        
        [Tooltip("步进因子，每次采样偏移值")]
        public ClampedFloatParameter BlurFactor = new ClampedFloatParameter(1f, 0f, 5f, false);
        
        [Tooltip("迭代次数，避免影响性能，故次数尽可能少")]
        public ClampedIntParameter Counts = new ClampedIntParameter(5, 1, 10, false);
        
        [Tooltip("中心横向偏移值")]
        public ClampedFloatParameter XOffset = new ClampedFloatParameter(0f, -1f, 1f, false);
        
        [Tooltip("中心纵向偏移值")]
        public ClampedFloatParameter YOffset = new ClampedFloatParameter(0f, -1f, 1f, false);
        
        private Material mat;
        
        private const string mat_ShaderName = "RadianBlur";
    }
}
