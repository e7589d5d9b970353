/*
 * Posts a form containing the platform name, the device's unique identifier, the given string and
 * fixed game and store fields to a statistics endpoint. WWW sends the request without waiting for
 * it; each call replaces the static reference to the previous request.
 */
using UnityEngine;

public class SendStatistics
{	
	private static WWW toPost;
	
	public static void send(string str)
	{
		WWWForm form = new WWWForm();
		
		if(Application.platform == RuntimePlatform.Android)
		{
			form.AddField("platform", "Android");
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			form.AddField("platform", "iPhone");
		}
		else
		{
			form.AddField("platform", "UnityEditor");
		}
		
		form.AddField("identifier", SystemInfo.deviceUniqueIdentifier);
		form.AddField("scene_item", WWW.EscapeURL(str));
		form.AddField("game", WWW.EscapeURL("Rescue Team"));
		form.AddField("store", WWW.EscapeURL("GooglePlay"));
		
		toPost = new WWW("http://www.gamestudio.example/games/htr/statistics.php", form);
	}
}
