/*
 * Drives a health bar with a mana fill, a series icon, and ride and sit markers through simple
 * setters. The second group of members takes current and maximum values, or wider types, and
 * forwards them to the first group.
 */
using UnityEngine;
using UnityEngine.UI;

public class UESBloodBar : MonoBehaviour
{
	public void Awake()
	{
		rectTransform = transform as RectTransform;
	}

	public void SetPercent(float fPercent)
	{
		// Clamping means values below 0 show empty and values above 1 show full.
		m_Blood.fillAmount = Mathf.Clamp01(fPercent);
	}

	public void SetColor(Color color)
	{
		m_Blood.color = color;
	}

	public void SetPercentMP(float fPercent)
	{
		m_MP.fillAmount = Mathf.Clamp01(fPercent);
	}

	// The series' icon; a series without one hides it.
	public void SetSeries(int nSeries)
	{
		// A negative or out-of-range series, or an empty slot, all count as no icon.
		bool bShow = _SeriesSprites != null && nSeries >= 0 && nSeries < _SeriesSprites.Length && _SeriesSprites[nSeries] != null;
		m_Series.sprite = bShow ? _SeriesSprites[nSeries] : null;
		m_Series.gameObject.SetActive(bShow);
	}

	public void SetRideVisable(bool bVisable)
	{
		_Ride.gameObject.SetActive(bVisable);
	}

	public void SetSitVisable(bool bVisable)
	{
		_Sit.gameObject.SetActive(bVisable);
	}

	public void SetVisable(bool bVisable)
	{
		gameObject.SetActive(bVisable);
	}

	public void UpdatePosition(Vector3 anchoredPosition)
	{
		transform.localPosition = anchoredPosition;
	}

	public Image m_Blood;

	public Image m_Series;

	public Image _Ride;

	public Image _Sit;

	public Image m_MP;

	public Sprite[] _SeriesSprites;

	private RectTransform rectTransform;

	// Members Npc calls, over the bar's own setters.
	// The bar has no level to show.
	public void SetLevel(int nLevel)
	{
	}

	public void SetHP(long nCurHP, long nMaxHP)
	{
		// A zero or negative maximum gives an empty bar, while 250 of 1000 gives 0.25.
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
		// With no second argument, the world position is kept as the bar moves to the scene root.
		transform.SetParent(null);
	}
}
