/*
 * Static entry points for showing and removing logo and rate views. Every body is empty, so calls
 * have no effect and hookedViews stays null.
 */
using UnityEngine;

public abstract class HookedViews
{
	private	static AndroidJavaObject hookedViews = null;
	
	public static void ShowLogo(int posX, int posY)
	{

	}
	
	public static void ShowRate(int posX, int posY, bool forcedAppears)
	{

	}
	
	public static void RemoveLogo()
	{

	}
	
	public static void RemoveRate()
	{

	}
	
	private static void InitViews()
	{

	}

}
