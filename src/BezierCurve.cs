/*
 * Evaluates a point on a Bezier curve of degree one, two or three from a caller-supplied array of
 * control points. SetControlPoint stores the array, GetDimention takes the degree as the point
 * count minus one, and CaculateByTime picks the matching closed-form evaluator. Each evaluator
 * writes into the shared tp1 field and returns it; because Vector3 is a struct, the caller gets a
 * copy.
 */
using System;
using UnityEngine;

public class BezierCurve
{
	public Vector3[] ControlPoint;

	/// <summary>
	/// v1 to v5 and tp2 to tp5 are never read; only v2 to v4 are overwritten by UpdateBaseVector.
	/// </summary>
	private Vector3 v1 = new Vector3(-1f, 3f, 3f);

	private Vector3 v2 = new Vector3(3f, -6f, 3f);

	private Vector3 v3 = new Vector3(-3f, 3f, 0f);

	private Vector3 v4 = new Vector3(1f, 0f, 0f);

	private Vector3 v5 = new Vector3(0f, 0f, 0f);

	private Vector3 tp1 = new Vector3(0f, 0f, 0f);

	private Vector3 tp2 = new Vector3(0f, 0f, 0f);

	private Vector3 tp3 = new Vector3(0f, 0f, 0f);

	private Vector3 tp4 = new Vector3(0f, 0f, 0f);

	private Vector3 tp5 = new Vector3(0f, 0f, 0f);

	/// <summary>
	/// Keeps the caller's array reference, so later edits to that array change the curve without
	/// another call.
	/// </summary>
	public void SetControlPoint(Vector3[] Cp)
	{
		ControlPoint = Cp;
	}

	/// <summary>
	/// Rewrites the cubic in power form, P(t) = P0 + v2·t + v3·t² + v4·t³, one axis at a time, and
	/// needs at least four control points.
	/// </summary>
	private void UpdateBaseVector()
	{
		v2.x = -3f * ControlPoint[0].x + 3f * ControlPoint[1].x;
		v3.x = 3f * ControlPoint[0].x - 6f * ControlPoint[1].x + 3f * ControlPoint[2].x;
		v4.x = -1f * ControlPoint[0].x + 3f * ControlPoint[1].x - 3f * ControlPoint[2].x + 1f * ControlPoint[3].x;
		v2.y = -3f * ControlPoint[0].y + 3f * ControlPoint[1].y;
		v3.y = 3f * ControlPoint[0].y - 6f * ControlPoint[1].y + 3f * ControlPoint[2].y;
		v4.y = -1f * ControlPoint[0].y + 3f * ControlPoint[1].y - 3f * ControlPoint[2].y + 1f * ControlPoint[3].y;
		v2.z = -3f * ControlPoint[0].z + 3f * ControlPoint[1].z;
		v3.z = 3f * ControlPoint[0].z + -6f * ControlPoint[1].z + 3f * ControlPoint[2].z;
		v4.z = -1f * ControlPoint[0].z + 3f * ControlPoint[1].z - 3f * ControlPoint[2].z + 1f * ControlPoint[3].z;
	}

	/// <summary>
	/// Quadratic case: with P0=(0,0,0), P1=(1,2,0), P2=(2,0,0) and time 0.5, the weights are 0.25,
	/// 0.5 and 0.25, which gives (1,1,0).
	/// </summary>
	private Vector3 CaculateBezier2D(float time)
	{
		tp1.x = ControlPoint[0].x * (1f - time) * (1f - time) + 2f * ControlPoint[1].x * (1f - time) * time + ControlPoint[2].x * time * time;
		tp1.y = ControlPoint[0].y * (1f - time) * (1f - time) + 2f * ControlPoint[1].y * (1f - time) * time + ControlPoint[2].y * time * time;
		tp1.z = ControlPoint[0].z * (1f - time) * (1f - time) + 2f * ControlPoint[1].z * (1f - time) * time + ControlPoint[2].z * time * time;
		return tp1;
	}

	private Vector3 CaculateBezier1D(float time)
	{
		tp1 = ControlPoint[0] * (1f - time) + ControlPoint[1] * time;
		return tp1;
	}

	private Vector3 CaculateBezier3D(float time)
	{
		tp1.x = ControlPoint[0].x * (1f - time) * (1f - time) * (1f - time) + 3f * ControlPoint[1].x * (1f - time) * (1f - time) * time + 3f * ControlPoint[2].x * (1f - time) * time * time + ControlPoint[3].x * time * time * time;
		tp1.y = ControlPoint[0].y * (1f - time) * (1f - time) * (1f - time) + 3f * ControlPoint[1].y * (1f - time) * (1f - time) * time + 3f * ControlPoint[2].y * (1f - time) * time * time + ControlPoint[3].y * time * time * time;
		tp1.z = ControlPoint[0].z * (1f - time) * (1f - time) * (1f - time) + 3f * ControlPoint[1].z * (1f - time) * (1f - time) * time + 3f * ControlPoint[2].z * (1f - time) * time * time + ControlPoint[3].z * time * time * time;
		return tp1;
	}

	/// <summary>
	/// time is not clamped, so values outside 0 to 1 extrapolate past the end points. A null or
	/// empty array, a single point, or more than four points all reach the default branch and
	/// throw.
	/// </summary>
	public Vector3 CaculateByTime(float time)
	{
		switch (GetDimention())
		{
		case 1:
			return CaculateBezier1D(time);
		case 2:
			return CaculateBezier2D(time);
		case 3:
			return CaculateBezier3D(time);
		default:
			throw new Exception("该曲线没有设置控制点");
		}
	}

	/// <summary>
	/// Example: four points give 3 (cubic) and two give 1 (linear). A null array gives -1, which
	/// CaculateByTime treats as an error.
	/// </summary>
	public int GetDimention()
	{
		if (ControlPoint == null)
		{
			return -1;
		}
		return ControlPoint.Length - 1;
	}
}
