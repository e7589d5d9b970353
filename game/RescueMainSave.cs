/*
 * Process-wide game state held in static fields that scripts read and write directly. Helifly
 * publishes fuel, hull, water and passenger figures here and reads flags such as subir, hoover and
 * agua, while rescue counters accumulate. SaveGame writes the helicopter choice, unlocked count,
 * money and both volumes to PlayerPrefs; SaveRecord keeps the best rescue count per scene.
 */
using UnityEngine;

public class RescueMainSave : MonoBehaviour 
{
	public static int Heli = 0;
    public static int nivel = 0;
    /// <summary>
    /// Default 2. Helifly multiplies fuel burn by it, and below 2 the helicopter survives water
    /// contact.
    /// </summary>
    public static int dificult = 2;
    public static bool colisao;
    public static int money = 0;
    /// <summary>
    /// Both volumes use a 0 to 10 scale that the audio scripts divide by 10.
    /// </summary>
    public static float volumefx = 5;
    public static float volumemus = 5;
	public static int choppersUnlocked = 1;
	public static int resgatetotal;
    public static int sumido;
    public static int fogo;
    public static float distancia;
    public static float consumototal;
    public static float tempo;
    public static int IncendioCombatido;
	
	public static int resgatetotalCenaTutorial;
	public static int resgatetotalCena1;
	public static int resgatetotalCena2;
	public static int resgatetotalCena3;
	public static int resgatetotalCena4;
	public static int resgatetotalCena5;
	public static int resgatetotalCena6;
	public static int resgatetotalCena7;
	public static int resgatetotalCena8;
	public static int resgatetotalCena9;
	public static int resgatetotalCena10;
	public static int resgatetotalCena11;
	public static int resgatetotalCena12;
    
    public static int MiniHeliAnda;
    public static int NumFases = 12;

    public static bool MovimentaZeemote = true;
    public static string nomeDacena="TUTORIAL";
	
	
	public static bool Base;
    public static bool Lotado;
    public static bool pousado;
    public static int Gasolina;
    public static int Estrutura;
    public static int passageirosatual;
    public static int passageirosmax;
    public static int aguaq;
    public static int aguamax;
    public static int fasecomplete;
    public static int resgatesatual;
    public static float timeatual;

    public static bool acabouAgasolina;
	
	public static bool isReplayingLevel;

    public static bool hoover;
    public static bool agua;
    public static bool gancho;
    public static bool mapinhaLigado;
	
    public static bool subir;
    public static bool finalizar;
    
    public static bool ZeemoteOn;
    public static bool Resgateunico;

    public static void SaveGame()
    {
        PlayerPrefs.SetInt("Heli",Heli);
		PlayerPrefs.SetInt("choppersUnlocked", choppersUnlocked);
        PlayerPrefs.SetInt("money", money);
        PlayerPrefs.SetFloat("volumefx", volumefx);
        PlayerPrefs.SetFloat("volumemus", volumemus);
    }
	
	/// <summary>
	/// The record is stored as a float under the scene name plus "rec" and is written only when
	/// absent or beaten. A stored 3 with 5 rescued now becomes 5; a stored 7 stays.
	/// </summary>
	public static void SaveRecord(string nomedacena)
	{
		if(PlayerPrefs.HasKey(nomedacena+"rec"))
		{
			float rec =	PlayerPrefs.GetFloat(nomedacena+"rec");
			if(rec<resgatesatual)
			{
			PlayerPrefs.SetFloat(nomedacena+"rec",resgatesatual);
			}
		}else
		{
		PlayerPrefs.SetFloat(nomedacena+"rec",resgatesatual);
		}
	}
	
}  
