/*
 * Wraps a native Android banner-layout object, fetched through a Java invoker, so game code can
 * set its position, visibility and maximum size and force a new ad. GetInstance builds the single
 * instance lazily and runs Init once. Init fetches the Java object and sets platformIsAndroid only
 * on Android. On every other platform each method returns early with a neutral value (nothing,
 * false or 0), so the null Java reference is never used.
 */
using UnityEngine;

public class AdWhirlBanner
{
    private AndroidJavaObject adWhirlBannerObject;
    private bool            platformIsAndroid = false;
	
	//singleton pattern
	private AdWhirlBanner() {}
	private static AdWhirlBanner _instance = null;
 
	public static AdWhirlBanner GetInstance() 
	{
		if (_instance == null)
		{
			_instance = new AdWhirlBanner();
			_instance.Init();
		}
		
		return _instance;
	}
	
	protected void Init()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			// Attaches the calling thread to the JVM before the Java class and object calls that
			// follow.
			AndroidJNI.AttachCurrentThread();
			AndroidJavaClass invokerClass = new AndroidJavaClass("com.galbelor.plugins.Invoker");
			AndroidJavaObject invokerObject = invokerClass.CallStatic<AndroidJavaObject>("getInvoker");
			// The invoker hands back the layout object that every later Call in this class
			// targets.
			adWhirlBannerObject = invokerObject.Call<AndroidJavaObject>("getAdWhirlLayout");
			platformIsAndroid = true;
		}
	}
	
	public void SetPosition(int posX, int posY)
	{		
		if(!platformIsAndroid)
			return;
		
		adWhirlBannerObject.Call("setPosition", posX, posY);
	}
	
	public void SetVisible(bool visible)
	{		
		if(!platformIsAndroid)
			return;
		
		adWhirlBannerObject.Call("setVisible", visible);
	}
	
	public bool IsVisible()
	{		
		if(!platformIsAndroid)
			return false;
		
		return adWhirlBannerObject.Call<bool>("isVisible");
	}
	
	/// <summary>
	/// calcScreenDensity is passed straight to the Java side along with the sizes; the getters
	/// below take the same flag.
	/// </summary>
	public void SetMaxSize(int maxWidth, int maxHeight, bool calcScreenDensity)
	{		
		if(!platformIsAndroid)
			return;		

		adWhirlBannerObject.Call("setMaxSize", maxWidth, maxHeight, calcScreenDensity);
	}
	
	public int GetMaxWidth(bool calcScreenDensity)
	{		
		if(!platformIsAndroid)
			return 0;		

		return adWhirlBannerObject.Call<int>("getMaxWidth", calcScreenDensity);
	}
	
	public int GetMaxHeight(bool calcScreenDensity)
	{		
		if(!platformIsAndroid)
			return 0;		

		return adWhirlBannerObject.Call<int>("getMaxHeight", calcScreenDensity);
	}
	
	public void ForceRotateAd()
	{		
		if(!platformIsAndroid)
			return;		

		adWhirlBannerObject.Call("rotateThreadedNow");
	}
}
