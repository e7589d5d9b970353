/*
 * Compile-time constants: scene names for two sets of menu, options, level select, credits and
 * help screens, a time scale value, and strings naming the app, its web domain and its platform.
 */
using UnityEngine;

public class RescueConstantes : MonoBehaviour
{
	
	public const int IPOD = 960; //960
	public const string MENU_IPOD = "Menu_Ipod";
	public const string OPTIONS_IPOD = "Options_Ipod";
	public const string LEVELSELEC_IPOD = "LevelSelec_Ipod";
	public const string CREDITS_IPOD = "Credits_Ipod";
	public const string HOW_IPOD = "How_Ipod";
	public const string MENU_4G = "Menu_4g";
	public const string OPTIONS_4G = "Options_4g";
	public const string LEVELSELEC_4G = "LevelSelec_4g";
	public const string CREDITS_4G = "Credits_4g";
	public const string HOW_4G = "How_4g";
	public const float currtimescale = 3f;
	public const string APP_NAME = "Rescue Team";
	public const string DOMAIN = "http://www.gamestudio.example";
	public const string PLATFORM = "Android";
}
