// Stand-in for the EasyTouch package (HedgehogTeam): EasyTouch recognises the gestures in the Input stand-in's touches each frame and raises its static events.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
	public class EasyTouch : MonoBehaviour
	{
		public static event Action<Gesture> On_TouchStart, On_TouchDown, On_TouchUp, On_SimpleTap, On_DoubleTap, On_LongTapStart;

		public static event Action<Gesture> On_TouchStart2Fingers, On_TouchDown2Fingers, On_PinchIn, On_PinchOut, On_PinchEnd;

		// A touch held this long without moving is a long tap; two taps this close in time are a
		// double tap; a finger that moves farther (pixels) drags rather than taps.
		public float longTapTime = 1f;

		public float doubleTapTime = 0.3f;

		public float tapTolerance = 10f;

		private readonly List<ECamera> m_cameras = new List<ECamera>();

		private float m_time;

		private bool m_oneFinger, m_moved, m_longTapSent;

		private Vector2 m_startPosition, m_lastTapPosition;

		private float m_startTime, m_lastTapTime = float.NegativeInfinity;

		private bool m_twoFingers, m_pinching;

		private Vector2 m_twoStartPosition;

		private float m_lastDistance;

		/// <summary>A camera whose view the touches pick from; a GUI camera's viewport is UI, so a touch in it is over the GUI.</summary>
		public void AddCamera(Camera camera, bool guiCamera)
		{
			m_cameras.Add(new ECamera { camera = camera, guiCamera = guiCamera });
		}

		private void Update()
		{
			m_time += Time.unscaledDeltaTime;
			Touch[] touches = Input.touches;
			// This stub reads only Input.touches and ignores any finger past the second, whereas
			// EasyTouch can also turn mouse input into touches when its simulation is on.
			if (touches.Length >= 2)
			{
				// A second finger ends the one-finger gesture without a tap.
				m_oneFinger = false;
				UpdateTwoFingers(touches[0], touches[1]);
			}
			else if (touches.Length == 1)
			{
				m_twoFingers = false;
				UpdateOneFinger(touches[0]);
			}
		}

		private void UpdateOneFinger(Touch touch)
		{
			if (touch.phase == TouchPhase.Began)
			{
				m_oneFinger = true;
				m_moved = m_longTapSent = false;
				m_startPosition = touch.position;
				m_startTime = m_time;
				Raise(On_TouchStart, touch.position, 1);
				return;
			}
			if (!m_oneFinger)
			{
				return;
			}
			m_moved |= (touch.position - m_startPosition).magnitude > tapTolerance;
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				m_oneFinger = false;
				Raise(On_TouchUp, touch.position, 1);
				if (m_moved || m_longTapSent || touch.phase == TouchPhase.Canceled)
				{
					return;
				}
				if (m_time - m_lastTapTime <= doubleTapTime && (touch.position - m_lastTapPosition).magnitude <= tapTolerance)
				{
					m_lastTapTime = float.NegativeInfinity;
					Raise(On_DoubleTap, touch.position, 1);
				}
				else
				{
					m_lastTapTime = m_time;
					m_lastTapPosition = touch.position;
					Raise(On_SimpleTap, touch.position, 1);
				}
				return;
			}
			Raise(On_TouchDown, touch.position, 1);
			if (!m_moved && !m_longTapSent && m_time - m_startTime >= longTapTime)
			{
				m_longTapSent = true;
				Raise(On_LongTapStart, touch.position, 1);
			}
		}

		private void UpdateTwoFingers(Touch a, Touch b)
		{
			Vector2 middle = (a.position + b.position) / 2f;
			float distance = (a.position - b.position).magnitude;
			bool lifted = a.phase == TouchPhase.Ended || a.phase == TouchPhase.Canceled || b.phase == TouchPhase.Ended || b.phase == TouchPhase.Canceled;
			if (!m_twoFingers)
			{
				if (lifted)
				{
					return;
				}
				m_twoFingers = true;
				m_pinching = false;
				m_twoStartPosition = middle;
				m_lastDistance = distance;
				Raise(On_TouchStart2Fingers, middle, 2);
				return;
			}
			if (lifted)
			{
				m_twoFingers = false;
				if (m_pinching)
				{
					Raise(On_PinchEnd, middle, 2);
				}
				return;
			}
			Raise(On_TouchDown2Fingers, middle, 2);
			if (distance != m_lastDistance)
			{
				m_pinching = true;
				Raise(distance < m_lastDistance ? On_PinchIn : On_PinchOut, middle, 2);
				m_lastDistance = distance;
			}
		}

		private void Raise(Action<Gesture> handler, Vector2 position, int fingerCount)
		{
			if (handler == null)
			{
				return;
			}
			Gesture gesture = new Gesture { fingerCount = fingerCount, position = position, startPosition = fingerCount == 1 ? m_startPosition : m_twoStartPosition };
			foreach (ECamera eCamera in m_cameras)
			{
				Camera camera = eCamera.camera;
				if (camera == null || !camera.isActiveAndEnabled)
				{
					continue;
				}
				RaycastHit hit;
				// A touch anywhere in a GUI camera's viewport counts as over the GUI in this stub,
				// unlike EasyTouch, which needs a UI element under the touch.
				if (eCamera.guiCamera && camera.pixelRect.Contains(position))
				{
					gesture.isOverGui = true;
					gesture.pickedUIElement = camera.gameObject;
				}
				else if (!eCamera.guiCamera && gesture.pickedObject == null && Physics.Raycast(camera.ScreenPointToRay(position), out hit, camera.farClipPlane, camera.cullingMask))
				{
					gesture.pickedObject = hit.collider.gameObject;
				}
			}
			handler(gesture);
		}
	}
}
