// Stand-in for the NGUI plug-in's NGUITools: only SetActive, which MainMenuGUI.OnRemoveAdsclick calls.
using UnityEngine;

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state) { go.SetActive(state); }
}
