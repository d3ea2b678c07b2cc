using UnityEngine;

public class NpcAfterimageEffect : MonoBehaviour
{
}
