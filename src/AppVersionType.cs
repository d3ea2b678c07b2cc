/// <summary>
/// Orders app release stages from Alpha as zero up to Release as three.
/// </summary>
public enum AppVersionType
{
    Alpha = 0,
    Beta = 1,
    Preview = 2,
    Release = 3,
}
