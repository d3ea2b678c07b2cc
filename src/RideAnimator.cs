/// <summary>
/// A BaseNpcAnimator subclass that adds nothing of its own.
/// </summary>
public class RideAnimator : BaseNpcAnimator
{
}
