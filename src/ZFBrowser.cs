using UnityEngine;

/// <summary>
/// Gradient direction.
/// </summary>
public enum GradientDir
{
	Vertical,
	Horizontal,
	DiagonalLeftToRight,
	DiagonalRightToLeft,
}

/// <summary>
/// Whether a gradient spans the whole area or each element on its own.
/// </summary>
public enum GradientMode
{
	Global,
	Local,
}
