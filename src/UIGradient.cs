using UnityEngine;

public class UIGradient : MonoBehaviour
{
}
