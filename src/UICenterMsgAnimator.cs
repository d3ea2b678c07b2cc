using UnityEngine;

public class UICenterMsgAnimator : MonoBehaviour
{
    /// <summary>
    /// Runs once, before the first frame this component is enabled.
    /// </summary>
    private void Start()
    {
        // The message's clip plays once it shows.
        GetComponent<Animation>().Play();
    }
}
