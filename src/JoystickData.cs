/// <summary>
/// Joystick input snapshot holding radians, angle, angle360 and power as floats.
/// </summary>
public class JoystickData
{
    public float radians;
    public float angle;
    public float angle360;
    public float power;
}
