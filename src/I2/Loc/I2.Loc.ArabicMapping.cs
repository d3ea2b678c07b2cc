/*
 * Pair of integers, from and to, that is visible only inside its own assembly.
 */
using I2.Loc;
namespace I2.Loc;

internal class ArabicMapping
{
	public int from;
	public int to;
}
