/*
 * Spins the object about its local axes at EulerAngleSpeed degrees per second while running is
 * true.
 */
using UnityEngine;

public class AutoRotation : MonoBehaviour
{
    public Vector3 EulerAngleSpeed = Vector3.zero;
    public bool running = true;

    private void Update()
    {
        if (running)
        {
            transform.localEulerAngles += EulerAngleSpeed * Time.deltaTime;
        }
    }
}
