// Stand-in for the Unity engine (headless): ParticleSystem with the emission and main modules' settings; nothing is simulated.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		bool m_emissionEnabled = true;
		float m_rateOverTime = 10f;
		float m_simulationSpeed = 1f;

		/// <summary>
		/// isPlaying starts false and only Play sets it, whereas Unity's default play-on-awake
		/// starts a system by itself.
		/// </summary>
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public EmissionModule emission
		{
			get { return new EmissionModule { m_ParticleSystem = this }; }
		}

		public MainModule main
		{
			get { return new MainModule { m_ParticleSystem = this }; }
		}

		public struct EmissionModule
		{
			internal ParticleSystem m_ParticleSystem;

			public bool enabled
			{
				get { return m_ParticleSystem.m_emissionEnabled; }
				set { m_ParticleSystem.m_emissionEnabled = value; }
			}

			public float rateOverTimeMultiplier
			{
				get { return m_ParticleSystem.m_rateOverTime; }
				set { m_ParticleSystem.m_rateOverTime = value; }
			}
		}

		public struct MainModule
		{
			internal ParticleSystem m_ParticleSystem;

			public float simulationSpeed
			{
				get { return m_ParticleSystem.m_simulationSpeed; }
				set { m_ParticleSystem.m_simulationSpeed = value; }
			}
		}
	}
}
