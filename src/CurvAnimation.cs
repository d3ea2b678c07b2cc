/*
 * Moves target along a chain of curve segments, one per node, each lasting its node's time, with
 * the node's speedCurv reshaping progress. Play picks a node and restarts its clock. Update then
 * advances it and chains to the next node. After the last node it wraps to 0 when looping, or else
 * stops and calls the finish callback.
 */
using System;
using UnityEngine;

public class CurvAnimation : MonoBehaviour
{
	[System.Serializable]
	public class Node
	{
		public BezierController controller;

		public AnimationCurve speedCurv;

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
		if (startOnActivate)
		{
			Play(0);
		}
	}

	private void Update()
	{
		if (play)
		{
			UpdateAnimation();
		}
	}

	private void UpdateAnimation()
	{
		CurvAnimation.Node node = nodeList[nodeIdx];
		// A node of time 0 jumps straight to its end.
		float t = node.time > 0f ? Mathf.Clamp01((Time.time - startTime) / node.time) : 1f;
		// Progress is remapped before it reaches the curve: 1.5 s into a 3 s node gives t = 0.5,
		// then whatever speedCurv returns at 0.5.
		target.position = node.controller.GetCurve().CaculateByTime(node.speedCurv.Evaluate(t));
		if (t < 1f)
		{
			return;
		}
		// The next node times from this frame, so time past the previous node's end is dropped.
		if (nodeIdx + 1 < nodeList.Length)
		{
			Play(nodeIdx + 1);
		}
		else if (loop)
		{
			Play(0);
		}
		else
		{
			play = false;
			onFinish?.Invoke();
		}
	}

	public void Play(int idx)
	{
		nodeIdx = idx;
		startTime = Time.time;
		play = true;
	}

	public void SetOnFinish(Action _onFinish)
	{
		onFinish = _onFinish;
	}
}
