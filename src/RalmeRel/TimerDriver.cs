/*
 * Persists across scene loads and ticks CountDownManager with each frame's delta time.
 */
using DG.Tweening;
using RalmeRel;
using UnityEngine;
using UnityEngine.UI;

namespace RalmeRel
{
	public class TimerDriver : MonoBehaviour
	{
		private void Start()
		{
			DontDestroyOnLoad(base.gameObject);
		}

		private void Update()
		{
			CountDownManager.Instance().Update(Time.deltaTime);
		}

	}
}
