using UnityEngine;
using Xunit;

public class BezierTests
{
	static BezierController Path(params Vector3[] points)
	{
		Transform[] t = new Transform[points.Length];
		for (int i = 0; i < t.Length; i++)
		{
			t[i] = new GameObject("point").transform;
			t[i].position = points[i];
		}
		BezierController bc = new GameObject("path").AddComponent<BezierController>();
		bc.dimention = points.Length;
		bc.start = t[0];
		bc.end = t[t.Length - 1];
		bc.controllPoints = t[1..^1];
		return bc;
	}

	[Fact]
	public void CurvAnimationMovesAlongItsNodesThenCallsOnFinish()
	{
		TestGame.Boot();
		AnimationCurve ease = new AnimationCurve(new Keyframe(0f, 0f, 0f, 0f), new Keyframe(1f, 1f, 0f, 0f));
		GameObject go = new GameObject("mover");
		go.SetActive(false);
		CurvAnimation anim = go.AddComponent<CurvAnimation>();
		anim.target = go.transform;
		anim.startOnActivate = true;
		anim.nodeList = new[]
		{
			new CurvAnimation.Node { controller = Path(Vector3.zero, new Vector3(0f, 2f, 0f), new Vector3(2f, 0f, 0f)), speedCurv = ease, time = 1f },
			new CurvAnimation.Node { controller = Path(new Vector3(2f, 0f, 0f), new Vector3(2f, 0f, 4f)), speedCurv = ease, time = 0.5f },
		};
		bool finished = false;
		anim.SetOnFinish(() => finished = true);
		go.SetActive(true);

		// A third of the first node: the ease curve gives 7/27 of the way, the quadratic (2u^2, 4u(1-u)).
		Player.RunFrames(10);
		float u = 7f / 27f;
		Assert.Equal(2f * u * u, go.transform.position.x, 3);
		Assert.Equal(4f * u * (1f - u), go.transform.position.y, 3);

		// 8 of the second node's 15 frames, on the line from (2,0,0) to (2,0,4); the frame the first
		// node ends on depends on how Time.time rounds, so the count starts from the second node's first.
		Assert.True(Player.RunUntil(() => go.transform.position.z > 0f, 30));
		Player.RunFrames(7);
		Assert.False(finished);
		float v = 8f / 15f;
		Assert.Equal(4f * v * v * (3f - 2f * v), go.transform.position.z, 3);
		Assert.True(Player.RunUntil(() => finished, 10));
		Assert.Equal(new Vector3(2f, 0f, 4f), go.transform.position);
	}
}
