using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Runs queued steps one after another, one step a frame, so heavy work is spread over frames.
/// </summary>
public class StepModule : MonoBehaviour
{
	public delegate StepFunState StepFun();

	public enum StepFunState
	{
		NextStep,
	}

	private static StepModule _Instance;

	private readonly Queue<StepFun> _Steps = new Queue<StepFun>();

	private StepFun _Current;

	public static StepModule Instance
	{
		get
		{
			if (_Instance == null)
			{
				GameObject go = new GameObject("StepModule");
				DontDestroyOnLoad(go);
				_Instance = go.AddComponent<StepModule>();
			}
			return _Instance;
		}
	}

	public void AddStep(StepFun step)
	{
		_Steps.Enqueue(step);
	}

	/// <summary>
	/// Makes the next queued step the current one; it runs from the next frame.
	/// </summary>
	public void StepMoveToNext()
	{
		_Current = _Steps.Count > 0 ? _Steps.Dequeue() : null;
	}

	private void Update()
	{
		if (_Current != null && _Current() == StepFunState.NextStep)
			StepMoveToNext();
	}
}
