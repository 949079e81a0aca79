// Stand-in for the DorbeVan ad plug-in: it shows no ad and only logs each call.
using UnityEngine;

public static class DorbeVan
{
	public enum TeldetixAdPostion
	{
		kTeldetixAdPositionBottom,
		TopCenter
	}

	public static void ShowAddBanner(TeldetixAdPostion position) { Debug.Log("DorbeVan.ShowAddBanner " + position); }

	public static void HideAddBanner() { Debug.Log("DorbeVan.HideAddBanner"); }
}
