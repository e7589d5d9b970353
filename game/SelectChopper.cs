/*
 * Runs the helicopter-selection screen. Awake pins the buttons and overlays to screen edges
 * through the EZ camera. Start resets flags, applies the saved time scale and reads cash from
 * PlayerPrefs key "CASH". Every Update runs ChangeLock, handles Escape, sets need and unlockMask
 * for botaoVAIeVOLTA.index, rewrites the stat and price labels, and shows the cash. The Click
 * methods load scenes, switch panels, hand purchases to MenuStore, or spend cash. Because need and
 * unlockMask are refreshed every frame, ClickUnlock and ClickSpendCash use the values for the
 * chopper selected at the last Update.
 */
using UnityEngine;
using System.Collections.Generic;

public class selectChopper : MonoBehaviour
{
	/// <summary>
	/// Bit masks, one per chopper index 0–7. ChangeLock tests them against
	/// RescueMainSave.choppersUnlocked with &amp;, and ClickSpendCash passes the selected one to
	/// AngularSelect.
	/// </summary>
	public const int Chopper0 = 1;
	public const int Chopper1 = 2;
	public const int Chopper2 = 4;
	public const int Chopper3 = 16;
	public const int Chopper4 = 32;
	public const int Chopper5 = 64;
	public const int Chopper6 = 128;
	public const int Chopper7 = 256;
	
	/// <summary>
	/// Update copies botaoVAIeVOLTA.index into this each frame before choosing label texts, so the
	/// labels follow the selector's index.
	/// </summary>
	private int Heli = 1; 
	public GameObject Lock;
	public GameObject Descricao;
 	public AngularSelect botaoVAIeVOLTA;
	public GameObject NovoHeli;
	private bool granada;
	private float somaPinoDaGranada;
	public GameObject BACK;
	public GameObject PLAY;
	public GameObject Compra;
	public GameObject SETADIREITA;
	public GameObject SETAESQUERDA;
	public GameObject BUY;
	public GameObject FREE;
	public Camera EZCamera;
	
	//MOSTRADOR DE STATS
	public SpriteText textfuel;
	public SpriteText textseats;
	public SpriteText textspeed;
	public SpriteText textstrength;
	public SpriteText price;

	
	//MOEDAS DO JOGO!
	public SpriteText cash1;
	/// <summary>
	/// Static, so it is shared by every instance and survives scene changes. It is loaded in Start
	/// and written back to PlayerPrefs in ClickSpendCash.
	/// </summary>
	public static int cash = 0;
	
	//Loading Screen ------------------
	private bool loading;
	public GUISkin SemFundo;
	public GUISkin Fontezinha;
	public GUISkin FontezinhaBig;
	private bool locked;
	

	private List<int> listaDeLeveis;
	private bool waitingSpendPointsResponse;
	private int chopperToUnlock;
	/// <summary>
	/// Price and mask of the selected chopper, set by the switch in Update. Index 0 has no case, so
	/// on index 0 they keep whatever they last held.
	/// </summary>
	private int need;
	private int unlockMask;
	
	public UIPanelManager panelManager;
	public MenuStore menuStore;
	
	void Start () 
	{
 		somaPinoDaGranada = 0;
		granada = false;
		
	// Time.timeScale is global, so this value also carries into the next scene loaded from here.
	UnityEngine.Time.timeScale = RescueConstantes.currtimescale;
	RescueMainSave.timeatual = 0;
 			
 		locked = false;
		botaoVAIeVOLTA.index = 0;
		loading = false;
		
		listaDeLeveis = new List<int>();
		listaDeLeveis.Add(2);
		listaDeLeveis.Add(4);
		listaDeLeveis.Add(6);
		listaDeLeveis.Add(8);
		
		// Same horizontal centring as in GameManager, but y = 0 places the banner on the top edge
		// for this screen.
		AdWhirlBanner.GetInstance().SetPosition(Screen.width / 2 - AdWhirlBanner.GetInstance().GetMaxWidth(true) / 2,0);
		
		// Falls back to 0 when the key has never been saved.
		cash = PlayerPrefs.GetInt("CASH", 0);
	} // end START ----------------
	
	void Awake()
	{
 		    // ScreenToWorldPoint takes pixel coordinates from the bottom-left corner, with z as
 		    // the distance in front of the camera. (0, Screen.height) is therefore the top-left
 		    // corner and (Screen.width, Screen.height) the top-right. Descricao at (width/2, 20)
 		    // sits 20 px above the bottom centre.
 		    BACK.transform.position = EZCamera.ScreenToWorldPoint(new Vector3(0,Screen.height,1));
 		    PLAY.transform.position = EZCamera.ScreenToWorldPoint(new Vector3(Screen.width,Screen.height,2));
 		    Lock.transform.position = EZCamera.ScreenToWorldPoint(new Vector3(Screen.width,Screen.height,1));
 		SETADIREITA.transform.position = EZCamera.ScreenToWorldPoint(new Vector3(Screen.width + .1f,0,1));
 		SETAESQUERDA.transform.position = EZCamera.ScreenToWorldPoint(new Vector3(0 ,0,1));
			Descricao.transform.position = EZCamera.ScreenToWorldPoint(new Vector3(Screen.width/2, 20,1));
  			Compra.transform.position = EZCamera.ScreenToWorldPoint(new Vector3(Screen.width/2, Screen.height/2,1));
		
	}
	
	//SCREEN -------------------
	
	
	//MUDA STATUS DE COMPRADO OU LOCK DO HELICOPTERO
	void ChangeLock()
	{
		// Both overlays are hidden first, so only a branch below can show them. Index 0 ends
		// hidden whether or not its bit is set.
		Lock.SetActiveRecursively(false);
		Compra.SetActiveRecursively(false);
		//if basic heli always shows
		if(botaoVAIeVOLTA.index == 0 && (RescueMainSave.choppersUnlocked & Chopper0) == 0)
		{
			// Only one branch of this chain runs, and it shows Lock and Compra when the selected
			// chopper's bit is clear.
			Lock.SetActiveRecursively(false);
			Compra.SetActiveRecursively(false);
		}
		//for second heli, check flag and also allow unlocking by levels
		else if(botaoVAIeVOLTA.index == 1 && (RescueMainSave.choppersUnlocked & Chopper1) == 0)
		{
			Lock.SetActiveRecursively(true);
			Compra.SetActiveRecursively(true);
		}
		//for third heli, check flag and also allow unlocking by levels
		else if(botaoVAIeVOLTA.index == 2 && (RescueMainSave.choppersUnlocked & Chopper2) == 0)
		{
			Lock.SetActiveRecursively(true);
			Compra.SetActiveRecursively(true);
		}
		//for fourth heli, check flag
		else if(botaoVAIeVOLTA.index == 3 && (RescueMainSave.choppersUnlocked & Chopper3) == 0)
		{
 			Lock.SetActiveRecursively(true);
			Compra.SetActiveRecursively(true);
		}
		//for fifth heli, check flag
		else if(botaoVAIeVOLTA.index == 4 && (RescueMainSave.choppersUnlocked & Chopper4) == 0)
		{
			Lock.SetActiveRecursively(true);
			Compra.SetActiveRecursively(true);
		}
		//for sixth heli, check flag
		else if(botaoVAIeVOLTA.index == 5 && (RescueMainSave.choppersUnlocked & Chopper5) == 0)
		{
			Lock.SetActiveRecursively(true);
			Compra.SetActiveRecursively(true);
		}
		//for seventh heli, check flag
		else if(botaoVAIeVOLTA.index == 6 && (RescueMainSave.choppersUnlocked & Chopper6) == 0)
		{
			Lock.SetActiveRecursively(true);
			Compra.SetActiveRecursively(true);
		}
		//for eighth heli, check flag
		else if(botaoVAIeVOLTA.index == 7 && (RescueMainSave.choppersUnlocked & Chopper7) == 0)
		{
			Lock.SetActiveRecursively(true);
			Compra.SetActiveRecursively(true);
		}
		// These two checks run after the chain and override it. Index 1 shows unlocked once nivel
		// ≥ 2, and index 2 once nivel ≥ 4, whatever their bits say. For example, index 2 with a
		// clear bit shows the lock at nivel 3 and hides it at nivel 4.
		if(botaoVAIeVOLTA.index == 1 && RescueMainSave.nivel >= 2)
		{
			Lock.SetActiveRecursively(false);
			Compra.SetActiveRecursively(false);
		}
		
		if(botaoVAIeVOLTA.index == 2 && RescueMainSave.nivel >= 4)
		{
 			Lock.SetActiveRecursively(false);
			Compra.SetActiveRecursively(false);
		}
	}
	
	void Update () 
	{
 		// Runs every frame, so the overlay follows index changes and unlock bits set by other code
 		// without an explicit refresh.
 		ChangeLock();
		        	
		if(Input.GetKeyDown(KeyCode.Escape)) 
		{				
			// Escape on the CHOPPERS panel leaves for the level map. On any other panel (UNLOCK,
			// GET POINTS) it returns to CHOPPERS.
			if(panelManager.CurrentPanel.name == "CHOPPERS")
			{
				loading = true;
				GameManager.ChangeScene("MapaNiveis");	
			}
			else
			{
				panelManager.BringIn("CHOPPERS");
			}
		}  
 	
		switch(botaoVAIeVOLTA.index)
		{
			case 1:
				// These prices match the price label texts further down, which are separate
				// literals, so changing a price means editing both places.
				need = 2000;
				unlockMask = Chopper1;
				break;
			case 2:
				need = 3500;
				unlockMask = Chopper2;
				break;
			case 3:
				need = 6000;
				unlockMask = Chopper3;
				break;
			case 4:
				need = 10000;
				unlockMask = Chopper4;
				break;
			case 5:
				need = 12000;
				unlockMask = Chopper5;
				break;
			case 6:
				need = 14000;
				unlockMask = Chopper6;
				break;
			case 7:
				need = 16000;
				unlockMask = Chopper7;
				break;
			default://Helicopter 0
				break;
		}
		
		
    // Mostrador de STATS ---------------------------
		
		Heli = botaoVAIeVOLTA.index;
	
	//FUEL
	if (Heli == 0)
	{
		// Each stat chain assigns a literal per index. An index outside 0–7 matches no branch and
		// leaves the previous text.
		textfuel.Text = "Low";
	}
	else if (Heli == 1)
	{
		textfuel.Text = "high";
	}
	else if (Heli == 2)
	{
		textfuel.Text = "high";
	}
	else if (Heli == 3)
	{
	textfuel.Text = "high";
	}
	else if (Heli == 4)
	{
		textfuel.Text = "high";
	}
	else
	if (Heli == 5)
	{
		textfuel.Text = "low";
	}
	else if (Heli == 6)
	{
		textfuel.Text = "medium";
	}
	else if (Heli == 7)
	{
		textfuel.Text = "medium";
	}
	// SEATS
		if (Heli == 0 || Heli == 2)
	{
		textseats.Text = "04";
	}
	else if (Heli == 1)
	{
		textseats.Text = "06";
	}
	else if (Heli == 3 || Heli == 6)
	{
		textseats.Text = "12";
	}
	else if (Heli == 4)
	{
		textseats.Text = "30";
	}
	else
	if (Heli == 5)
	{
		textseats.Text = "8";
	}
	else if (Heli == 7)
	{
		textseats.Text = "20";
	}
	
	//SPEED
		if (Heli == 0)
	{
		textspeed.Text = "slow";
	}
	else
	if (Heli == 3)
	{
		textspeed.Text = "slow";
	}
	
	else
	if (Heli == 1)
	{
		textspeed.Text = "slow";
	}
	else if (Heli == 2)
	{
		textspeed.Text = "fast";
	}
	else
	if (Heli == 5)
	{
		textspeed.Text = "x fast";
	}
	else if (Heli == 4)
	{
		textspeed.Text = "fast";
	}
	else if (Heli == 6)
	{
		textspeed.Text = "fast";
	}
	else if (Heli == 7)
	{
		textspeed.Text = "medium";
	}
	
	//Strenght
		if (Heli == 0)
	{
		textstrength.Text = "weak";
	}
	else
	if (Heli == 1)
	{
		textstrength.Text = "weak";
	}
	
	else
	if (Heli == 2)
	{
		textstrength.Text = "weak";
	}
	else if (Heli == 5)
	{
		textstrength.Text = "weak";
	}
	
	
	else if (Heli == 3)
	{
		textstrength.Text = "strong";
	}
	else if (Heli == 4)
	{
		textstrength.Text = "strong";
	}
	else if (Heli == 6)
	{
		textstrength.Text = "strong";
	}
	else if (Heli == 7)
	{
		textstrength.Text = "strong";
	}
 	
	
	//Mostdra o Preco
	
	if (Heli == 1)
	{
	// There is no branch for index 0, so moving back to it leaves this label showing the last
	// price set.
	price.Text = "2000";
	}
	else if (Heli == 2)
	{
	price.Text = "3500";
	}
	
	else if (Heli == 3)
	{
	price.Text = "6000";
	}
	else if (Heli == 4)
	{
	price.Text = "10000";
	}
	
	else if (Heli == 5)
	{
	price.Text = "12000";
	}
	else if (Heli == 6)
	{
	price.Text = "14000";
	}
	else if (Heli == 7)
	{
	price.Text = "16000";
	}
	
	//CASH!-------------------
	
	cash1.Text = cash.ToString();
	
	}
	 
	void ClickFree()
	{
	}  
	
	void ClickPlay() //OK!
	{
		loading = true;
 		MusicEterna.Destruir();
		
		AdWhirlBanner.GetInstance().SetVisible(false);
		
		// Uses the default overload, so the chosen level loads through the "LoadingMenu" scene.
		GameManager.ChangeScene(RescueMainSave.nomeDacena);
	   
	}
	
	void ClickBuy() //OK!
	{
		// The selector's index is passed as the item identifier to MenuStore.
		menuStore.BuyItem(botaoVAIeVOLTA.index);
	}
	
	void ClickRestorePurchases()
	{
		menuStore.restorePurchases();
	}
	
	void PurchasesRestoreOK()
	{
		// Reloads this scene only when the restore reported purchases.
		if(MenuStore.HadAnyPurchasesRestored()) 
		{
			GameManager.ChangeScene("SelectChopper");
		}
	}
	
	
	//-------SETA
	void ClickEsquerda()
	{
		// The selector's prev flag acts as a guard. Once true, further clicks return at once until
		// the flag is false again.
		if (botaoVAIeVOLTA.prev == true)
		{
			return;
		}
		botaoVAIeVOLTA.prev = true;
		
		Heli--;
		// Wraps downward: from 1, Heli goes to 0, which is below 1, so it becomes 5.
		if(Heli < 1)
        {
            Heli = 5; //de 5 para 1
        }
	}
	
	void ClickDireita()
	{
		if (botaoVAIeVOLTA.next == true)
		{
			return;
		}
		botaoVAIeVOLTA.next = true;
		Heli++;
		// Wraps upward: from 5, Heli goes to 6 and becomes 1.
		if(Heli > 5)
        {
            Heli = 1;
        }
	}
	void ClickBack()//VAI PRA MENU FASES E NIVEIS
	{
		loading = true;
        GameManager.ChangeScene("MapaNiveis");
	}	
	
	void ClickUnlock()
	{
		// The statistic is sent on every attempt, before cash is compared.
		SendStatistics.send("TRY_" + menuStore.GetPackName(botaoVAIeVOLTA.index));
		
		// With cash 2500, index 1 (need 2000) opens UNLOCK and index 2 (need 3500) opens GET
		// POINTS.
		if(cash >= need)
		{
			panelManager.BringIn("UNLOCK");
		}
		else
		{
			panelManager.BringIn("GET POINTS");
		}
	}
	
	void ClickEarnCash()
	{
		// Opens both Tapjoy screens, then returns the menu to the CHOPPERS panel.
		TapjoyManager.GetInstance().ShowOffers();
		TapjoyManager.GetInstance().ShowFeaturedAppFullScreen();
		
		panelManager.BringIn("CHOPPERS");
	}
	
	void ClickSpendCash()
	{
		// This assumes cash ≥ need, which ClickUnlock checked before showing the UNLOCK panel. The
		// new total is saved at once so the deduction persists.
		cash -= need;
		PlayerPrefs.SetInt("CASH",cash);
		
		// Passes the mask computed in the last Update for the selected chopper.
		AngularSelect.SetChopperToUnlock(unlockMask);
		
		panelManager.BringIn("CHOPPERS");
	}
}
