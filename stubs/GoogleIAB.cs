// Stand-in for the Google Play billing plug-in. No payment can be taken here: every purchase is
// answered at once as not paid, through GoogleIABManager.purchaseFailedEvent, and nothing makes
// one succeed.
using System;
using UnityEngine;

public static class GoogleIAB
{
	public static void purchaseProduct(string sku)
	{
		string error = "Purchase of " + sku + " failed: not paid (billing stand-in)";
		Debug.Log(error);
		GoogleIABManager.Fail(error);
	}
}

public static class GoogleIABManager
{
	public static event Action<string> purchaseFailedEvent;

	internal static void Fail(string error)
	{
		if (purchaseFailedEvent != null)
		{
			purchaseFailedEvent(error);
		}
	}
}
