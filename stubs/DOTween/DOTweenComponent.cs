// Stand-in for DOTween (not served): DOTweenComponent, the object that steps the tweens each frame.
using UnityEngine;

namespace DG.Tweening
{
	public class DOTweenComponent : MonoBehaviour
	{
		void Update()
		{
			DOTween.Update(Time.deltaTime);
		}
	}
}
