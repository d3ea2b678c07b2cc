using System;
using UnityEngine;

/// <summary>
/// Moves target along each node's curve path in order; loop and startOnActivate control repeating
/// and automatic start on enable.
/// </summary>
public class CurvAnimation : MonoBehaviour
{
	[System.Serializable]
	public class Node
	{
		public BezierController controller;

		public AnimationCurve speedCurv;

		/// <summary>
		/// Min keeps the node's duration from going negative in the Inspector.
		/// </summary>
		[Min(0f)]
		public float time;
	}

	[SerializeField]
	[Header("---- set path curv controller here ")]
	public CurvAnimation.Node[] nodeList;

	[Header("---- set target here ")]
	public Transform target;

	public bool loop;

	public bool startOnActivate;

	private int nodeIdx;

	private bool play;

	private float startTime;

	private Action onFinish;

	private void OnEnable()
	{
	}

	private void Update()
	{
	}

	private void UpdateAnimation()
	{
	}

	public void Play(int idx)
	{
	}

	public void SetOnFinish(Action _onFinish)
	{
	}
}
