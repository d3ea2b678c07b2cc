// Stand-in for I2 Localization (outside package): Localize, the component that localizes its object; ILocalizeTargetDescriptor only names it.
using UnityEngine;

namespace I2.Loc
{
	public class Localize : MonoBehaviour
	{
	}
}
