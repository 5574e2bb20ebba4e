// Stand-ins for the plugins and services that can't be had here: the mobile native pop-ups plugin,
// the ad network (no ads: it only says that one was asked for), and the empty DOTween and Facebook
// SDK namespaces that the scripts import without calling.
using UnityEngine;

public static class MNUseExample
{
	public static int m_played;
}

public class GoogleAdsExample
{
	public static GoogleAdsExample Instance { get; } = new GoogleAdsExample();

	/// <summary>How many full-screen ads were asked for.</summary>
	public int m_requested;

	public void ShowAdsfull()
	{
		m_requested++;
		Debug.Log("Full-screen ad asked for (no ad network here)");
	}
}

namespace DG.Tweening
{
}

namespace Facebook.Unity
{
}
