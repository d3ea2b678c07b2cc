using DG.Tweening;
using RalmeRel;
using UnityEngine;
using UnityEngine.UI;

namespace RalmeRel
{
	/// <summary>
	/// Component with Unity's Start and Update hooks.
	/// </summary>
	public class TimerDriver : MonoBehaviour
	{
		private void Start()
		{
		}

		private void Update()
		{
		}

	}
}
