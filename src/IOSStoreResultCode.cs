/*
 * Holds a single integer result code, where zero means success.
 */
using UnityEngine;

//http://developer.android.com/reference/com/android/vending/billing/IInAppBillingService.html
//http://developer.android.com/google/play/billing/billing_reference.html
public class IOSStoreResultCode {
	public const int STATUS_OK = 0; //success
}
