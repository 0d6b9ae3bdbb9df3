// Stand-in for the in-app billing service. No store can be reached here, so every purchase answers
// unpaid: no coins are added and no "RemoveAds" key is written; it says so on the log.
using UnityEngine;

public class inApp
{
	public static readonly inApp instance = new inApp();

	public void BuyCash()
	{
		Debug.Log("inApp: BuyCash not paid, no coins added");
	}

	public void RemoveAds()
	{
		Debug.Log("inApp: RemoveAds not paid, ads kept");
	}
}
