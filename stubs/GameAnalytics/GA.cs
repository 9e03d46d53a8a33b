// Stand-in for the GameAnalytics plug-in: GA.API.Business.NewEvent prints the business event instead of sending it.
using UnityEngine;

public class GA
{
	public static readonly GA_API API = new GA_API();
}

public class GA_API
{
	public readonly GA_Business Business = new GA_Business();
}

public class GA_Business
{
	public void NewEvent(string eventName, string currency, int amount)
	{
		Debug.Log("GA business event: " + eventName + " " + currency + " " + amount);
	}
}
