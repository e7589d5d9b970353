/*
 * Lazily built singleton wrapping a Java connect handler that serves offers, ads and points; the
 * handler is fetched through the invoker in Init. Request methods send a call only on Android with
 * some network reachable, and return whether it was sent. Answers are then polled with
 * DidResponseReceived or UpdateRequestedResponses, which copy results into canShowFeaturedApp,
 * canDisplayAd and totalTapPoints. The Show methods depend on those flags, so a featured app or
 * display ad must be requested and its response polled before showing returns true.
 */
using UnityEngine;
using System;

public class TapjoyManager
{
	/// <summary>
	/// Each request kind is its own bit, so kinds can be OR-ed into a mask; display ad plus get
	/// points gives 0x2 | 0x4 = 0x6.
	/// </summary>
	public	const int kRequestFeaturedApp	= 0x1;
	public	const int kRequestDisplayAd		= 0x2;
	public	const int kRequestGetPoints		= 0x4;
	public	const int kRequestSpendPoints	= 0x8;
	public	const int kRequestAwardPoints	= 0x10;
	
	private AndroidJavaObject tapjoyConnectObject;
	private bool              platformIsAndroid       = false;
	
	/// <summary>
	/// Both flags start false and are set only to true, in DidResponseReceived; nothing in this
	/// class resets them after a show.
	/// </summary>
	private bool canShowFeaturedApp = false;
	private bool canDisplayAd = false;
	/// <summary>
	/// Cached point total, updated only when a get, spend or award response is polled, so it stays
	/// 0 until then and always off Android.
	/// </summary>
	private	int totalTapPoints = 0;

	//singleton pattern
	private TapjoyManager() {}
	private static TapjoyManager _instance = null;
 
	public static TapjoyManager GetInstance() 
	{
		if (_instance == null)
		{
			_instance = new TapjoyManager();
			_instance.Init();
		}
		
		return _instance;
	}
	
	protected void Init()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			AndroidJNI.AttachCurrentThread();
			AndroidJavaClass invokerClass = new AndroidJavaClass("com.galbelor.plugins.Invoker");
			AndroidJavaObject invokerObject = invokerClass.CallStatic<AndroidJavaObject>("getInvoker");
			tapjoyConnectObject = invokerObject.Call<AndroidJavaObject>("getTapjoyConnectHandler");
			platformIsAndroid = true;
		}
	}

	//feature methods
	public bool RequestSpendTapPoints(int amount)
	{
		if(!platformIsAndroid)
			return false;
		
		// Without network no Java call is made, and false tells the caller nothing was requested.
		if(Application.internetReachability == NetworkReachability.NotReachable)
			return false;
					
		tapjoyConnectObject.Call("spendTapPoints", amount);
		
		return true;
	}
	
	public bool RequestAwardTapPoints(int amount)
	{
		if(!platformIsAndroid)
			return false;
		
		if(Application.internetReachability == NetworkReachability.NotReachable)
			return false;
					
		tapjoyConnectObject.Call("awardTapPoints", amount);
		
		return true;
	}

	public bool RequestGetTapPoints()
	{
		if(!platformIsAndroid)
			return false;
		
		if(Application.internetReachability == NetworkReachability.NotReachable)
			return false;
				
		tapjoyConnectObject.Call("getTapPoints");
		
		return true;
	}

	public bool RequestDisplayAd()
	{		

		if(!platformIsAndroid)
			return false;
		
		if(Application.internetReachability == NetworkReachability.NotReachable)
			return false;
		
		tapjoyConnectObject.Call("getDisplayAd");
		
		return true;
	}
	
	public bool RequestGetFeaturedApp()
	{
		
		if(!platformIsAndroid)
			return false;
		
		if(Application.internetReachability == NetworkReachability.NotReachable)
			return false;
		
		tapjoyConnectObject.Call("getFeaturedApp");
		
		return true;
	}

	public void SetFeaturedAppDisplayCount(int count)
	{		
		if(!platformIsAndroid)
			return;
		
		tapjoyConnectObject.Call("setFeaturedAppDisplayCount", count);
	}

	public bool ShowFeaturedAppFullScreen()
	{
		
		if(!platformIsAndroid)
			return false;
		
		if(canShowFeaturedApp)
		{
			tapjoyConnectObject.Call("showFeaturedAppFullScreenAd");
			
			return true;
		}

		return false;
	}
	
	/// <summary>
	/// Three overloads share one order: set position, optionally set a desired size (width and
	/// height, width only, or none), then show.
	/// </summary>
	public bool ShowBannerAd(int posX, int posY, int wid, int hei)
	{
		
		if(!platformIsAndroid)
			return false;
		
		if(canDisplayAd)
		{
			tapjoyConnectObject.Call("setBannerAdPosition", posX, posY);
			tapjoyConnectObject.Call("setBannerAdDesiredSize", wid, hei);
			tapjoyConnectObject.Call("showBannerAd");		
			
			return true;
		}
		
		return false;
	}

	public bool ShowBannerAd(int posX, int posY, int wid)
	{
		
		if(!platformIsAndroid)
			return false;
		
		if(canDisplayAd)
		{
			tapjoyConnectObject.Call("setBannerAdPosition", posX, posY);
			tapjoyConnectObject.Call("setBannerAdDesiredSize", wid);
			tapjoyConnectObject.Call("showBannerAd");		
			
			return true;
		}
		
		return false;
	}

	public bool ShowBannerAd(int posX, int posY)
	{
		
		if(!platformIsAndroid)
			return false;
		
		if(canDisplayAd)
		{
			tapjoyConnectObject.Call("setBannerAdPosition", posX, posY);
			tapjoyConnectObject.Call("showBannerAd");		
			
			return true;
		}
		
		return false;
	}

	public void RemoveBannerAd()
	{
		
		if(!platformIsAndroid)
			return;
		
		tapjoyConnectObject.Call("removeBannerAd");		
	}
	
	public void HideBannerAd()
	{
		
		if(!platformIsAndroid)
			return;
		
		tapjoyConnectObject.Call("hideBannerAd");
	}

	public bool ShowOffers()
	{
		if(!platformIsAndroid)
			return false;
		
		if(Application.internetReachability == NetworkReachability.NotReachable)
			return false;
		
		tapjoyConnectObject.Call("showOffers");
		
		return true;
	}

	//object's field accessors
	public int GetTotalTapPoints()
	{		
		return totalTapPoints;
	}
	
	public string GetTapjoyVersion()
	{		
		if(!platformIsAndroid)
			return String.Empty;				
		
		return tapjoyConnectObject.Call<string>("getTapjoyVersion");
	}

	//logger acessor
	public void EnableLogging(bool enable)
	{		
		if(!platformIsAndroid)
			return;		
		
		// The logging class is reached directly by its Java name instead of through the connect
		// handler.
		AndroidJavaClass tapjoyLogClass = new AndroidJavaClass("com.tapjoy.TapjoyLog");
		tapjoyLogClass.CallStatic("enableLogging", enable);
	}
	
	//methods for events
	public bool DidRequestFailed(int request)
	{
		
		// Off Android every request reports failure, while DidResponseReceived reports false, so
		// callers see failed rather than pending.
		if(!platformIsAndroid)
			return true;
		
		bool result = false;

		// A code matching no case, including a combined mask such as 0x6, yields false.
		switch(request)
		{
		case kRequestFeaturedApp:
			result = tapjoyConnectObject.Call<bool>("didFailedFeaturedAppData");
			break;
			
		case kRequestDisplayAd:
			result = tapjoyConnectObject.Call<bool>("didFailedDisplayAdData");
			break;
			
		case kRequestGetPoints:
			result = tapjoyConnectObject.Call<bool>("didFailedGetTapPointsData");
			break;
			
		case kRequestSpendPoints:
			result = tapjoyConnectObject.Call<bool>("didFailedSpendTapPointsData");
			break;
			
		case kRequestAwardPoints:
			result = tapjoyConnectObject.Call<bool>("didFailedAwardTapPointsData");
			break;

		default:
			break;
		}
		
		return result;
	}
	
	/// <summary>
	/// Mask of the request kinds whose answer has arrived, asked kind by kind through
	/// DidResponseReceived.
	/// </summary>
	public int UpdateRequestedResponses()
	{
		int responses = 0;
		int[] requests = { kRequestFeaturedApp, kRequestDisplayAd, kRequestGetPoints, kRequestSpendPoints, kRequestAwardPoints };
		
		for(int i = 0; i < requests.Length; i++)
		{
			// All five kinds are polled in turn, so one call can refresh several cached fields;
			// featured app plus get points received returns 0x1 | 0x4 = 0x5.
			if(DidResponseReceived(requests[i]))
				responses |= requests[i];
		}
		
		return responses;
	}
	
	public bool DidResponseReceived(int request)
	{
		
		if(!platformIsAndroid)
			return false;
		
		bool result = false;

		// A received response also updates state: the featured-app and display-ad kinds set their
		// flag, and the three points kinds reread the total from the Java side.
		switch(request)
		{
		case kRequestFeaturedApp:
			result	= tapjoyConnectObject.Call<bool>("didReceiveFeaturedAppData");
			if (result)
				canShowFeaturedApp = true;
			break;
			
		case kRequestDisplayAd:
			result	= tapjoyConnectObject.Call<bool>("didReceiveDisplayAdData");
			if (result)
				canDisplayAd = true;
			break;
			
		case kRequestGetPoints:
			result	= tapjoyConnectObject.Call<bool>("didReceiveGetTapPointsData");
			if (result)
				totalTapPoints = tapjoyConnectObject.Call<int>("getTapPointsTotal");
			break;
			
		case kRequestSpendPoints:
			result	= tapjoyConnectObject.Call<bool>("didReceiveSpendTapPointsData");
			if (result)
				totalTapPoints = tapjoyConnectObject.Call<int>("getTapPointsTotal");
			break;
			
		case kRequestAwardPoints:
			result	= tapjoyConnectObject.Call<bool>("didReceiveAwardTapPointsData");
			if (result)
				totalTapPoints = tapjoyConnectObject.Call<int>("getTapPointsTotal");
			break;

		default:
			break;
		}
		
		return result;	
	}
}
