// Stand-in for the Unity engine (headless): RectTransformUtility, screen points onto rectangles: without a camera a screen pixel is a world unit (an overlay canvas), with one the point's ray meets the rectangle's plane.
namespace UnityEngine
{
	public static class RectTransformUtility
	{
		public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
		{
			worldPoint = screenPoint;
			if (cam == null)
			{
				worldPoint.z = rect.position.z;
				return true;
			}
			Ray ray = cam.ScreenPointToRay(screenPoint);
			Vector3 normal = rect.rotation * Vector3.back;
			float along = Vector3.Dot(ray.direction, normal);
			if (Mathf.Abs(along) < 1e-6f)
				return false;
			float distance = Vector3.Dot(rect.position - ray.origin, normal) / along;
			if (distance < 0f)
				return false;
			worldPoint = ray.origin + ray.direction * distance;
			return true;
		}

		public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			localPoint = Vector2.zero;
			if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out Vector3 world))
				return false;
			localPoint = rect.InverseTransformPoint(world);
			return true;
		}

		public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
		{
			return ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out Vector2 local) && rect.rect.Contains(local);
		}
	}
}
