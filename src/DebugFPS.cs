/*
 * Measures the frame rate every frame and, in debug builds only, shows it in a screen-space
 * overlay that persists across scene loads. Start sets the target frame rate to 60 and builds the
 * canvas and two Text components. Each Update refreshes an average sampled every updateInterval
 * seconds, the per-frame minimum and maximum, and a milliseconds figure, then writes a stats and
 * version line. The sceneLoaded handler, added in OnEnable and removed in OnDisable, clears the
 * figures according to the two reset flags.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DebugFPS : MonoBehaviour
{
	public float updateInterval = 0.5f;

	private float fps;

	private float fpsMilliseconds;

	private int fpsRound;

	private float previousUpdateTime;

	private int previousUpdateFrames;

	private float avgFps;

	private float avgFpsMilliseconds;

	private int avgFpsRound;

	private int currentAverageSamples;

	public int averageSamples = 360;

	public bool resetMinMaxOnNewScene = true;

	public bool resetAverageOnNewScene = true;

	private int minFps;

	private int maxFps;

	[Range(0f, 10f)]
	public int minMaxIntervalsToSkip;

	private int minMaxIntervalsSkipped;

	private float precision = 0.01f;

	private float totalMemory;

	private float allocMemory;

	private float monoMemory;

	private float gfxMemory;

	private GameObject canvasObject;

	private int sortingOrder;

	private Text fpsText;

	public int fontSize;

	private Text deviceInfoText;

	private GameObject layoutObj;

	private void Start()
	{
		Application.targetFrameRate = 60;
		if (Debug.isDebugBuild)
		{
			CreateCanvas();
			CreateTexts();
		}
	}

	private void Update()
	{
		CalculateAvgFPS();
		UpdateMinMax();
		UpdateFpsTexts();
		// deviceInfoText exists only in debug builds, so other builds still compute the figures
		// but never touch any UI.
		if (!(deviceInfoText == null))
		{
			UpdateDeviceText();
		}
	}

	private void OnEnable()
	{
		SceneManager.sceneLoaded += OnLevelWasLoadedNew;
	}

	private void OnDisable()
	{
		SceneManager.sceneLoaded -= OnLevelWasLoadedNew;
	}

	private void CalculateAvgFPS()
	{
		if (Time.time - previousUpdateTime < updateInterval)
		{
			return;
		}
		// Frames since the last sample divided by the seconds since it. Before the first sample
		// both baselines are 0, so the first interval runs from startup.
		float intervalFps = (Time.frameCount - previousUpdateFrames) / (Time.time - previousUpdateTime);
		if (currentAverageSamples < averageSamples)
		{
			currentAverageSamples++;
		}
		// A running mean whose count is capped at averageSamples, after which it acts as an
		// exponential average. With avg 50, n 360 and a 59 FPS sample, avg becomes 50 + 9/360 =
		// 50.025. After a reset, the first sample (n = 1) replaces avg outright.
		avgFps += (intervalFps - avgFps) / currentAverageSamples;
		previousUpdateTime = Time.time;
		previousUpdateFrames = Time.frameCount;
	}

	private void UpdateMinMax()
	{
		fps = 1f / Time.deltaTime;
		// A minFps of 0 means unset, so the first frame after a reset always records its rate,
		// truncated to an int.
		if (fps < minFps || minFps == 0)
		{
			minFps = (int)fps;
		}
		// The maximum can only rise once minMaxIntervalsToSkip frames have passed since its last
		// update, because the counter goes up every frame. With 0, any higher frame qualifies.
		if (fps > maxFps && minMaxIntervalsSkipped >= minMaxIntervalsToSkip)
		{
			maxFps = (int)fps;
			minMaxIntervalsSkipped = 0;
		}
		minMaxIntervalsSkipped++;
	}

	private void UpdateFpsTexts()
	{
		// Uses 0.001 when fps is zero, negative or NaN, giving 1,000,000 ms rather than a division
		// by zero.
		fpsMilliseconds = 1000f / ((!(fps > 0f)) ? 0.001f : fps);
	}

	private void UpdateDeviceText()
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append("FPS: " + (int)fps + "  MIN FPS: " + minFps + "  MAX FPS: " + maxFps + "  AVG: " + (int)avgFps);
		stringBuilder.Append("\n");
		stringBuilder.Append("Version: " + VersionManager.GetVersion());
		deviceInfoText.text = stringBuilder.ToString();
	}

	private void OnLevelWasLoadedNew(Scene scene, LoadSceneMode mode)
	{
		if (resetMinMaxOnNewScene)
		{
			ResetMinMax();
		}
		if (resetAverageOnNewScene)
		{
			ResetAverage();
		}
	}

	public void ResetAverage()
	{
		avgFps = 0f;
		currentAverageSamples = 0;
	}

	public void ResetMinMax()
	{
		minFps = 0;
		maxFps = 0;
	}

	private void CreateCanvas()
	{
		canvasObject = new GameObject();
		canvasObject.name = "DeviceInfo";
		UnityEngine.Object.DontDestroyOnLoad(canvasObject);
		Canvas canvas = canvasObject.AddComponent<Canvas>();
		canvas.renderMode = RenderMode.ScreenSpaceOverlay;
		canvas.pixelPerfect = false;
		CanvasScaler canvasScaler = canvasObject.AddComponent<CanvasScaler>();
		canvasScaler.referenceResolution = new Vector2(1920f, 1080f);
		// Positions and sizes are in 1920×1080 reference units, scaled to the actual screen.
		canvasScaler.uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
		canvasObject.AddComponent<GraphicRaycaster>();
		canvas.sortingOrder = sortingOrder;
	}

	private void CreateTexts()
	{
		Font arialFont = (Font)Resources.GetBuiltinResource(typeof(Font), "Arial.ttf");
		fpsText = ScriptableBase.AddComponent<Text>(canvasObject);
		fpsText.text = string.Empty;
		// Turning off raycasting keeps the overlay from blocking input to any UI beneath it.
		fpsText.raycastTarget = false;
		fpsText.font = arialFont;
		fpsText.fontSize = fontSize;
		fpsText.alignment = TextAnchor.UpperRight;
		fpsText.color = Color.green;
		amUGUITools.setRectTransform(fpsText.gameObject, canvasObject, AnchorPreset.TopRight, new Vector4(-40f, -40f, -1f, 300f), new Vector2(300f, 20f));
		deviceInfoText = ScriptableBase.AddComponent<Text>(canvasObject);
		deviceInfoText.text = string.Empty;
		deviceInfoText.raycastTarget = false;
		deviceInfoText.font = arialFont;
		deviceInfoText.fontSize = 20;
		deviceInfoText.alignment = TextAnchor.UpperRight;
		deviceInfoText.color = Color.white;
		amUGUITools.setRectTransform(deviceInfoText.gameObject, canvasObject, AnchorPreset.TopRight, new Vector4(-75f, 10f, -1f, 300f), new Vector2(300f, 20f));
	}
}
