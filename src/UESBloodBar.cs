using UnityEngine;
using UnityEngine.UI;

public class UESBloodBar : MonoBehaviour
{
	public void Awake()
	{
	}

	public void SetPercent(float fPercent)
	{
	}

	public void SetColor(Color color)
	{
	}

	public void SetPercentMP(float fPercent)
	{
	}

	public void SetSeries(int nSeries)
	{
	}

	/// <summary>
	/// The spelling Visable is part of the public method names, so renaming it would break callers.
	/// </summary>
	public void SetRideVisable(bool bVisable)
	{
	}

	public void SetSitVisable(bool bVisable)
	{
	}

	public void SetVisable(bool bVisable)
	{
	}

	/// <summary>
	/// RectTransform.anchoredPosition is a Vector2, while this method takes a Vector3.
	/// </summary>
	public void UpdatePosition(Vector3 anchoredPosition)
	{
	}

	public Image m_Blood;

	public Image m_Series;

	public Image _Ride;

	public Image _Sit;

	public Image m_MP;

	public Sprite[] _SeriesSprites;

	private RectTransform rectTransform;

	// Members Npc calls, over the bar's own setters.
	public int m_nLevel;

	public void SetLevel(int nLevel)
	{
		m_nLevel = nLevel;
	}

	public void SetHP(long nCurHP, long nMaxHP)
	{
		SetPercent(nMaxHP > 0 ? (float)nCurHP / nMaxHP : 0f);
	}

	public void SetMP(long nCurMP, long nMaxMP)
	{
		SetPercentMP(nMaxMP > 0 ? (float)nCurMP / nMaxMP : 0f);
	}

	public void SetSeriesIcon(int nSeries)
	{
		SetSeries(nSeries);
	}

	public void SetPos(Vector3 vPos)
	{
		UpdatePosition(vPos);
	}

	public void RemoveFromParent()
	{
		transform.SetParent(null);
	}
}
