/// <summary>
/// Selects how a boolean is shown: true/false, on/off or yes/no.
/// </summary>
public enum BooleanStyle
{
    TrueFalse,
    OnOff,
    YesNo,
}
