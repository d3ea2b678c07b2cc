/// <summary>
/// The body part: where it holds the weapon and mantle (0 on the main slot).
/// </summary>
public class BodyAnimator : BaseNpcAnimator
{
	public int WeaponPosType;

	public int MantlePosType;

	public WeaponAnimator m_WeaponAnimator;

	public WeaponAnimator GetWeaponAnimator()
	{
		return m_WeaponAnimator;
	}
}
