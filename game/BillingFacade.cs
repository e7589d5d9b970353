/*
 * Singleton bridge to a Java in-app billing store manager. On Android, Init creates the Java class
 * handle and passes it the key. Each operation calls the static Request with its own numeric code
 * and the name "BillingFacadeObject", the scene object whose methods receive the results. Dispose
 * stops the billing service and clears the instance.
 */
using System ;
using UnityEngine;

public class BillingFacade : IDisposable
{
	static BillingFacade instance;
	AndroidJavaClass cls_StoreManager;
	
	
	
	static string key = "YOUR_GOOGLE_PLAY_LICENSE_KEY";

	public static BillingFacade getInstance()
	{
		if (instance == null)
		{
			instance = new BillingFacade();
			instance.Init ();
		}
		return instance;
	}
	
	public void Init()
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			AndroidJNI.AttachCurrentThread();
			this.cls_StoreManager = new AndroidJavaClass("com.galbelor.plugins.android_billing.StoreManager");
			this.cls_StoreManager.CallStatic("Init", key);
		}
	}
	public bool buy(string id)
	{
		Debug.Log("BillingFacade - Buy");
		// The buy request is sent only when some network is reachable; otherwise buy returns
		// false.
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			int save_state = this.cls_StoreManager.CallStatic<int>("Request", 1, id, "BillingFacadeObject");
			// Only a Request result of 0 counts as success for the caller.
			return (save_state == 0);
		}
		return false;
	}
	public void setNonConsumableList(string aList)
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			int save_state = this.cls_StoreManager.CallStatic<int>("Request", 4, aList, "BillingFacadeObject");
		}		
	}
	public void requestRestorePurchases()
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			int save_state = this.cls_StoreManager.CallStatic<int>("Request", 2, string.Empty, "BillingFacadeObject");
		}
	}
	public void Dispose()
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			this.cls_StoreManager.CallStatic("StopBillingService");
			this.cls_StoreManager.Dispose();
		}
		// Clearing the static lets the next getInstance call create and Init a fresh instance.
		instance = null;
	}
	
	
}
