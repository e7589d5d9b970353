/*
 * Runs a scripted helicopter tutorial as a step machine: sumirBotao holds the current step and
 * MensagemAjuda picks which help box is drawn. FixedUpdate advances timed steps, reads touches and
 * ramps the tempo01/tempo02 values. OnGUI draws the HUD, advances steps on button presses and on
 * distances between scene objects, and switches to the minimap view while
 * RescueMainSave.mapinhaLigado is set. Outside the map, DetectaMovimentoDaNave turns a press that
 * misses every registered button into a clamped target for the moveto transform; inside the map,
 * MoveObjetivo places Objetivo the same way through CameraMenu. Start must run before the first
 * FixedUpdate because it builds allButtonsRects, the texture set and the log list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HUDtutorial2 : GameScene
{
	public GameObject Moveto;
	public GameObject Objetivo;
	/// <summary>
	/// Set when the map button is pressed in step 5; read by the arrow condition in OnGUI.
	/// </summary>
	private bool setaBool;
	public float um, dois, tres, quatro;
	/// <summary>
	/// Current tutorial step. The values assigned are 0 to 12, 21, 22, 23, 25 and 666, the last
	/// being the tap-to-leave step.
	/// </summary>
	int sumirBotao;
	/// <summary>
	/// Once true, OnGUI draws the load texture on every pass; only Start sets it back to false.
	/// </summary>
	bool LableParaLoading = false;
	public Texture2D load, PedeParaSair, CaixaDeTextoPeq, CaixaDeTextoGra;
	Texture2D CaixaDeTexto;
	public GUISkin FonteDoTExto, FonteDoTExtoGrande;
	/// <summary>
	/// Selects the help box OnGUI draws: 1, 1.5, 2, 3, 5, 6, 7 and 8 on the flight view, 4 and 30
	/// inside the map, and 0 shows none. Exact float compares work because only these literals are
	/// ever assigned.
	/// </summary>
	float MensagemAjuda;
	/// <summary>
	/// Step timer shared by every step; most timed steps add fixedDeltaTime * 0.1, so a threshold
	/// of 0.8 means 8 seconds.
	/// </summary>
	float tempoTutorial;
	/// <summary>
	/// Below 3 the message 4 box shows with its X; at 3 or more a full-screen tap moves on to
	/// message 30.
	/// </summary>
	float tempoTutorial2 = 0;
	/// <summary>
	/// Blink clock shared by the lever, hover, map and action buttons and the map log text; each of
	/// these blinks in a different step.
	/// </summary>
	float tempoPISCApisca;
	/// <summary>
	/// Latched true in OnGUI when the helicopter gets within 70 units of the victim in step 7;
	/// FixedUpdate waits on it in step 8.
	/// </summary>
	bool vitimaEncontrada;

	public float relacaox2, relacaoy1;
	
	public GameObject vitimaTexto, heliTexto, basefinal;
	
	/// <summary>
	/// Clamp bounds for ground targets: the x component is the upper limit and y the lower, so
	/// limitesx (400, -400) keeps hit x within -400 to 400.
	/// </summary>
	public Vector2 limitesx, limitesz;
	
	/// <summary>
	/// Found by name in Start; DetectaMovimentoDaNave moves it to the clamped touch point.
	/// </summary>
	public Transform moveto;
	
	/// <summary>
	/// Whole-number scale factors from a 480x320 layout, used for the FixedUpdate touch zones.
	/// </summary>
	public float relacaox, relacaoy;
	
	
	public bool botoescima, botoesbaixo;
	
	public GUISkin digitaltext, digitaltextbig, SemBotao;
	
	float scroll = 0;
	
	bool newlog;

	float posX, posY;

	/// <summary>
	/// Active texture set; Start copies the Ipod set into these fields.
	/// </summary>
	Texture2D Alavanca, AlavancaPrec, Hover, HoverPrec, GrabWater, Mapa, Grab, Water, MiniMapa;

	public Texture2D AlavancaIpod, AlavancaPrecIpod, HoverIpod, HoverPrecIpod, GrabWaterIpod, MapaIpod, SetaIpod, GrabIpod, WaterIpod, MiniMapaIpod;

	public Texture2D Alavanca4g, AlavancaPrec4g, Hover4g, HoverPrec4g, GrabWater4g, Mapa4g, Grab4g, Water4g, MiniMapa4g;

	float temporizadorGameOver;

	bool mostrandoBotoesAction;

	/// <summary>
	/// Screen rects that count as HUD buttons, so a press inside any of them does not move the
	/// helicopter. The lever is added in Start, the map at step 5 and the action row on its first
	/// draw.
	/// </summary>
	List<Rect> allButtonsRects;

	/// <summary>
	/// Visibility flags for blinking buttons: Pisca1 lever, Pisca2 hover, Pisca3 map, Pisca5
	/// action.
	/// </summary>
	bool Pisca1 = true;
	bool Pisca2 = true;
	bool Pisca3 = true;
	bool Pisca5 = true;
	
	/// <summary>
	/// Enables the camera whose GameObject name equals nome and disables every other camera found,
	/// so one view renders when the name matches; if no name matches, every found camera goes off.
	/// </summary>
	private void HabilitaCamera( string nome )
	{
		Object[] objetos = GameObject.FindObjectsOfType( typeof( Camera ) );
		
		for( int i = 0; i < objetos.Length; i++ )
		{
			if( objetos[ i ].name == nome )
				( (Camera)objetos[ i ] ).enabled = true;
			else
				( (Camera)objetos[ i ] ).enabled = false;
		}
	}
	
	/// <summary>
	/// Starts in the helicopter view before the first Start call.
	/// </summary>
	private void Awake()
	{
		this.HabilitaCamera("CameraHelicoptero");
	}
	
	// Use this for initialization
	void Start ()
	{
		LableParaLoading = false;
		setaBool = false;
		mostrandoBotoesAction = false;
		MusicEterna.Destruir();
		
		// Fresh tutorial run: hull at 100 and map closed, because these static values live on
		// across scenes.
		RescueMainSave.Estrutura = 100;
		
		RescueMainSave.mapinhaLigado = false;
		tempoTutorial2 = 0 ;
		// Seeds the log with one entry so the Displaydigit[Count - 1] read in OnGUI never sees an
		// empty list.
		Displaydigit = new ArrayList ();
		Displaydigit.Add ("...");
		
		// Integer division happens before the float assignment: a 1024x768 screen gives relacaox 2
		// and relacaoy 2.
		relacaox = Screen.width / 480;
		relacaoy = Screen.height / 320;
		posX = Screen.width;
		posY = Screen.height;
		
		// GameObject.Find returns null when no active object has this name, and .transform would
		// then throw.
		moveto = GameObject.Find("moveto").transform;
		
		Alavanca = AlavancaIpod;
		AlavancaPrec = AlavancaPrecIpod;
		Hover = HoverIpod;
		HoverPrec = HoverPrecIpod;
		GrabWater = GrabWaterIpod;
		Mapa = MapaIpod;
		MiniMapa = MiniMapaIpod;
		Grab = GrabIpod;
		Water = WaterIpod;

		TamanhoDaTela = true;

		CaixaDeTexto = CaixaDeTextoPeq;
		// Only a screen exactly 1024 wide selects exit-prompt layout 3.
		if(posX == 1024)
		{
			voltarMenuBACK = 3;
		}

		// The lever rect is computed once here and registered as a button area, so
		// DetectaMovimentoDaNave ignores presses on it from the first frame.
		alavancaRect = GenericHud.GetDrawTextureRect(0f, Screen.height, Alavanca.width * 1.8f, Alavanca.height * 1.8f, Alavanca, true, GenericAlign.BOTTON_LEFT);
		actionRect = new Rect();
		allButtonsRects = new List<Rect>();
		allButtonsRects.Add(alavancaRect);
	}
	
	float tempoDeMensagem = 0;
	
	/// <summary>
	/// Fixed-rate half of the tutorial: game-over and fuel checks, timed step changes, touch
	/// handling, then the action and special toggles.
	/// </summary>
	void FixedUpdate()
	{
		// Game over: once the hull is at 0 or below, the loading label shows after 8 more seconds
		// of fixed time.
		if(RescueMainSave.Estrutura <= 0)
		{
			temporizadorGameOver += Time.fixedDeltaTime;
			if(temporizadorGameOver >= 8)
			{
				LableParaLoading = true;
			}
		}
		if(RescueMainSave.acabouAgasolina)
		{
			LableParaLoading = true;
		}
			
			// Timed steps add fixedDeltaTime * 0.1 to tempoTutorial, so step 0 moves to step 1 and
			// message 1 after 8 seconds.
			if(sumirBotao == 0)
			{
				tempoTutorial += Time.fixedDeltaTime * 0.1f;
				if(tempoTutorial > 0.8)
				{
					tempoTutorial = 0;
					sumirBotao = 1;
					MensagemAjuda = 1;
					
				}
			}
			
			// Step 1 leaves tempoTutorial at 0, so step 2 waits 10 seconds; the timer is not
			// cleared here, so step 3 begins with it above 1.
			if(sumirBotao == 2)
			{
				tempoTutorial += Time.fixedDeltaTime * 0.1f;
				if(tempoTutorial > 1)
				{
					sumirBotao = 3;
					MensagemAjuda = 1.5f;
					
				}
			}
			
			// After 30 seconds the map button is registered in allButtonsRects just before OnGUI
			// starts drawing it in step 5.
			if(sumirBotao == 4)
			{
				tempoTutorial += Time.fixedDeltaTime * 0.1f;
				if(tempoTutorial > 3)
				{
					tempoTutorial = 0;
					sumirBotao = 5;
					MensagemAjuda = 3;
					allButtonsRects.Add(GenericHud.GetDrawTextureRect(Screen.width, 0f, Mapa.width * 2.4f, Mapa.height * 2.4f, Mapa, false, GenericAlign.TOP_RIGHT));
				}
			}
			
			// Runs while the map is open too, since nothing here checks mapinhaLigado; after 7
			// seconds message 4 appears in the map view.
			if(sumirBotao == 6)
			{
				tempoTutorial += Time.fixedDeltaTime * 0.1f;
				if(tempoTutorial > 0.7)
				{
					sumirBotao = 7;
					MensagemAjuda = 4;
					tempoTutorial = 0;
				}
			}
			if(sumirBotao == 8)
			{
				// Step 8 holds until OnGUI sets vitimaEncontrada, then waits 4 more seconds.
				if(vitimaEncontrada)
				{
					tempoTutorial += Time.fixedDeltaTime * 0.1f;

					if(tempoTutorial > 0.4f)
					{
						sumirBotao = 9;
						MensagemAjuda = 5;
						tempoTutorial = 0;
					}
				}
			}
			
			// Step 12 jumps straight to 21 after 10 seconds.
			if(sumirBotao == 12)
			{
				tempoTutorial += Time.fixedDeltaTime * 0.1f;
				if(tempoTutorial > 1f)
				{
					tempoTutorial = 0;
					sumirBotao = 21;
					MensagemAjuda = 2;
				}	
			}
			
			// Step 23 is usually entered from OnGUI when two passengers are aboard; after 5
			// seconds from a zero timer, message 7 shows.
			if(sumirBotao == 23)
			{
				tempoTutorial += Time.fixedDeltaTime * 0.1f;
				if(tempoTutorial > 0.5f)
				{
					tempoTutorial = 0;
					sumirBotao = 25;
					MensagemAjuda = 7;
				}
			}

		// Input flags are cleared on every tick and set again only by touches seen in this tick,
		// so they stay true only while a finger stays down.
		RescueMainSave.hoover = false;
		RescueMainSave.subir = false;
		alavancaprecionada = false;
		ativarAction = false;
		ativarEspecial = false;
		// While the map is open no touch is handled here; otherwise the checks below run in order
		// for each touch.
		foreach (Vector2 touch in GenericInput.touches)
		{
			if(RescueMainSave.mapinhaLigado)
			{
				break;
			}
			else
			{
				// Final step: any touch saves progress to PlayerPrefs, raises nivel to at least 1
				// and sets Loading.to to 1.
				if(sumirBotao == 666)
				{
					if(new Rect(0,0,Screen.width, Screen.height).Contains(touch))
					{
						LableParaLoading = true;
						RescueMainSave.resgatetotalCenaTutorial = 2;
						
						if(RescueMainSave.nivel <= 0)
						{
							RescueMainSave.nivel =1;
							PlayerPrefs.SetInt("nivel", RescueMainSave.nivel);
						}
						PlayerPrefs.SetInt("RescueMainSave.resgatetotalCenaTutorial" , RescueMainSave.resgatetotalCenaTutorial);
						
						Loading.to = 1;
						break;
					}
				}
				if(sumirBotao == 11)
				{
					// The timer advances only inside this loop, so one held finger needs about 1
					// second of touch time before a touch counts.
					tempoTutorial += Time.fixedDeltaTime * 0.1f;
					if(tempoTutorial > 0.1f)
					{
						if(new Rect(0,0,Screen.width, Screen.height).Contains(touch))
						{
							sumirBotao = 12;
							tempoTutorial = 0;
							MensagemAjuda = 0;
							break;
						}
					}

				}
				// Step 2 left tempoTutorial above 1, so the 0.5 check passes at once and the first
				// touch closes message 1.5.
				if(sumirBotao == 3 && tempoTutorial >= 0.5f)
				{
					if(new Rect(0,0,Screen.width, Screen.height).Contains(touch))
					{
						MensagemAjuda = 0;
						tempoTutorial = 0;
						sumirBotao = 4;
						break;
					}
				}
				
				// Hover zone on the left edge, scaled from the 480x320 layout: at a ratio of 2 it
				// spans x 0 to 160 and y 200 to 678. continue skips the later checks for this
				// touch.
				if(sumirBotao >= 21)
				{
					if(new Rect(0 * relacaox, 100*  relacaoy, 80*  relacaox, 239*  relacaoy).Contains(touch))
					{
						RescueMainSave.hoover = true; //isso faz o controle do hover
						if(sumirBotao == 21)
						{
							sumirBotao = 22;
							Pisca2 = true;
							MensagemAjuda = 0;
						}
						continue;
					}
				}
				
				if(new Rect(300*  relacaox, 0 * relacaoy , 200 * relacaox, 100 * relacaoy).Contains(touch))
				{
					if(ativarAction)
					{
						break;
					}
				}
			}
		}

		// Edge detection: togle01 flips once for each run of ticks in which ativarAction is true,
		// and tempo01 then moves by 0.1 per tick toward 2 or back toward 0.
		if(ativarAction)
		{
			if(!toglein01)
				togle01 = !togle01;
			
			toglein01 = true;
		}
		else
		{
			toglein01 = false;
		}
		
		if(togle01)
		{
			if(tempo01 < 2)
			{
				tempo01 += 0.1f;
			}
		}
		else
		{
			if(tempo01 > 0)
			{
				tempo01 -= 0.1f;
			}
		}

		// Same pattern for the special flag, with tempo02 moving between 0 and 5.
		if(ativarEspecial)
		{
			if(!toglein02)
				togle02 = !togle02;
			
			toglein02 = true;
		}
		else
		{
			toglein02 = false;
		}
		
		if(togle02)
		{
			if(tempo02 < 5)
			{
				tempo02 += 0.1f;
			}
		}
		else
		{
			if(tempo02 > 0)
			{
				tempo02 -= 0.1f;
			}
		}
	}
	
	bool hoverPrecionado, alavancaprecionada;
	
	public bool enablearrow;
	
	public float giro;
	int count;
	
	Rect alavancaRect, actionRect;

	/// <summary>
	/// Appends a log line and restarts the scrolling banner that OnGUI draws with the newest entry.
	/// </summary>
	public void SetMission(string mim)
	{
		
		Displaydigit.Add(mim);
		newlog = true;
		scroll = 0;
	}
	
	
	bool TamanhoDaTela;
	int voltarMenuBACK = 0;
	bool voltarMenuBACKativo;
	
	bool togle01;
	bool toglein01;
	float tempo01;
	
	bool ativarAction;
	bool ativarEspecial;
	float tempo02;
	
	bool togle02;
	bool toglein02;

	/// <summary>
	/// Holds log lines as objects; OnGUI casts the last one back to string.
	/// </summary>
	private ArrayList Displaydigit;

	/// <summary>
	/// Order matters: step checks and help boxes come first, then the map view, which returns early
	/// so the flight HUD, the arrow and DetectaMovimentoDaNave are skipped while it is open.
	/// </summary>
	void OnGUI ()
	{
		// Unity can call OnGUI several times per frame, once per GUI event, so these deltaTime
		// timers can advance more than once per frame.
		if(sumirBotao == 7)
		{
			if((heliTexto.transform.position - vitimaTexto.transform.position).magnitude < 70)
			{
				if(sumirBotao <= 7)
				{
					
					tempoTutorial += Time.deltaTime * 0.1f;
					if(tempoTutorial > 0.1f)
					{
						vitimaEncontrada = true;
						tempoTutorial = 0;
						sumirBotao = 8;
					}
				}
			}
		}
		// Step 10 waits for the helicopter to be within 70 units of the victim again, shows
		// message 6 and after about 1 second moves to step 11.
		if(sumirBotao == 10)
		{
			if((heliTexto.transform.position - vitimaTexto.transform.position).magnitude < 70)
			{
				if(sumirBotao == 10)
				{
					MensagemAjuda = 6;
					tempoTutorial += Time.deltaTime * 1f;
					if(tempoTutorial > 1)
					{
						tempoTutorial = 0;
						sumirBotao = 11;
					}
				}
			}
		}
		// Each help box is centred on a point below and right of the screen centre, and its X
		// button sits in the top-right corner of the box.
		if(MensagemAjuda == 1)
		{
			
			Rect rect = GenericHud.DrawTexture(Screen.width/2 + 250*GenericHud.scale, Screen.height/2 + 250*GenericHud.scale, CaixaDeTexto.width*2, CaixaDeTexto.height*2, CaixaDeTexto, true, GenericAlign.MIDDLE_CENTER);

			GenericHud.Label(TextFiles.tutorial1, "Reload/letrasComunsBrancas", rect.x + 20*GenericHud.scale, rect.y + 60*GenericHud.scale, 0.53f*GenericHud.scale);
			
			// Closing message 1 counts the same as pressing the lever: step 2 starts.
			if(GenericHud.Button(new Rect(rect.x + rect.width - 68*GenericHud.scale,rect.y,50*GenericHud.scale, 50*GenericHud.scale), "X"))
			{
				Debug.Log("FECHA 1");
				sumirBotao = 2;
				Pisca1 = true;
				MensagemAjuda = 0;
			}
			
		}
		if(MensagemAjuda == 1.5f)
		{
			Rect rect = GenericHud.DrawTexture(Screen.width/2 + 250*GenericHud.scale, Screen.height/2 + 250*GenericHud.scale, CaixaDeTexto.width*2, CaixaDeTexto.height*2, CaixaDeTexto, true, GenericAlign.MIDDLE_CENTER);
			GenericHud.Label(TextFiles.tutorial1_5, "Reload/letrasComunsBrancas", rect.x + 20*GenericHud.scale, rect.y + 60*GenericHud.scale, 0.53f*GenericHud.scale);
			
			if(GenericHud.Button(new Rect(rect.x + rect.width - 68*GenericHud.scale,rect.y,50*GenericHud.scale, 50*GenericHud.scale), "X"))
			{
				Debug.Log("FECHA 1_5");
			}
			
		}
		
		if(MensagemAjuda == 2f)
		{
			
			if(RescueMainSave.mapinhaLigado == false){
			Rect rect = GenericHud.DrawTexture(Screen.width/2 + 250*GenericHud.scale, Screen.height/2 + 250*GenericHud.scale, CaixaDeTexto.width*2, CaixaDeTexto.height*2, CaixaDeTexto, true, GenericAlign.MIDDLE_CENTER);
			GenericHud.Label(TextFiles.tutorial2, "Reload/letrasComunsBrancas", rect.x + 20*GenericHud.scale, rect.y + 60*GenericHud.scale, 0.53f*GenericHud.scale);
			}
			
		}
		
		if(MensagemAjuda == 3)
		{
			Rect rect = GenericHud.DrawTexture(Screen.width/2 + 250*GenericHud.scale, Screen.height/2 + 250*GenericHud.scale, CaixaDeTexto.width*2, CaixaDeTexto.height*2, CaixaDeTexto, true, GenericAlign.MIDDLE_CENTER);
			GenericHud.Label(TextFiles.tutorial3, "Reload/letrasComunsBrancas", rect.x + 20*GenericHud.scale, rect.y + 60*GenericHud.scale, 0.53f*GenericHud.scale);
			
			if(GenericHud.Button(new Rect(rect.x + rect.width - 68*GenericHud.scale,rect.y,50*GenericHud.scale, 50*GenericHud.scale), "X"))
			{
				Debug.Log("FECHA 3");
			}
		}
		
		if(MensagemAjuda == 5)
		{
			if(RescueMainSave.mapinhaLigado == false){
				Rect rect = GenericHud.DrawTexture(Screen.width/2 + 250*GenericHud.scale, Screen.height/2 + 120*GenericHud.scale, CaixaDeTexto.width*2, CaixaDeTexto.height*2, CaixaDeTexto, true, GenericAlign.MIDDLE_CENTER);
				GenericHud.Label(TextFiles.tutorial5, "Reload/letrasComunsBrancas", rect.x + 20*GenericHud.scale, rect.y + 60*GenericHud.scale, 0.53f*GenericHud.scale);
				
				if(GenericHud.Button(new Rect(rect.x + rect.width - 68*GenericHud.scale,rect.y,50*GenericHud.scale, 50*GenericHud.scale), "X"))
				{
					Debug.Log("FECHA 5");
				}
			}
			
		}

		
		if(MensagemAjuda == 6)
		{
			Pisca3 = true;
			
			if(RescueMainSave.mapinhaLigado == false){
				Rect rect = GenericHud.DrawTexture(Screen.width/2 + 250*GenericHud.scale, Screen.height/2 + 120*GenericHud.scale, CaixaDeTexto.width*2, CaixaDeTexto.height*2, CaixaDeTexto, true, GenericAlign.MIDDLE_CENTER);
				GenericHud.Label(TextFiles.tutorial6, "Reload/letrasComunsBrancas", rect.x + 20*GenericHud.scale, rect.y + 60*GenericHud.scale, 0.53f*GenericHud.scale);
				if(GenericHud.Button(new Rect(rect.x + rect.width - 68*GenericHud.scale,rect.y,50*GenericHud.scale, 50*GenericHud.scale), "X"))
				{
					Debug.Log("FECHA 6");
				}
			}
			
		}
		
		if(MensagemAjuda == 7)
		{
			Pisca3 = true;
			if(RescueMainSave.mapinhaLigado == false){
				Rect rect = GenericHud.DrawTexture(Screen.width/2 + 250*GenericHud.scale, Screen.height/2 + 120*GenericHud.scale, CaixaDeTexto.width*2, CaixaDeTexto.height*2, CaixaDeTexto, true, GenericAlign.MIDDLE_CENTER);
				GenericHud.Label(TextFiles.tutorial7, "Reload/letrasComunsBrancas", rect.x + 20*GenericHud.scale, rect.y + 60*GenericHud.scale, 0.53f*GenericHud.scale);
				if(GenericHud.Button(new Rect(rect.x + rect.width - 68*GenericHud.scale,rect.y,50*GenericHud.scale, 50*GenericHud.scale), "X"))
				{
					Debug.Log("FECHA 7");
					MensagemAjuda = 0;
				}
			}
			
		}
		
		// Checked on every OnGUI pass whatever the step: within 30 units of the base with two or
		// more passengers, the tutorial goes to its final step and message 8.
		if((basefinal.transform.position - heliTexto.transform.position).magnitude <= 30 && RescueMainSave.passageirosatual >=2)
			{
				MensagemAjuda = 8;
				sumirBotao = 666;
			}
		if (MensagemAjuda == 8)
		{
			
			if(RescueMainSave.mapinhaLigado == false){
				Rect rect = GenericHud.DrawTexture(Screen.width/2 + 250*GenericHud.scale, Screen.height/2 + 120*GenericHud.scale, CaixaDeTexto.width*2, CaixaDeTexto.height*2, CaixaDeTexto, true, GenericAlign.MIDDLE_CENTER);
				GenericHud.Label(TextFiles.tutorial8, "Reload/letrasComunsBrancas", rect.x + 20*GenericHud.scale, rect.y + 60*GenericHud.scale, 0.53f*GenericHud.scale);
				if(GenericHud.Button(new Rect(rect.x + rect.width - 68*GenericHud.scale,rect.y,50*GenericHud.scale, 50*GenericHud.scale), "X"))
				{
					Debug.Log("FECHA 8");
					MensagemAjuda = 0;
				}
			}
		}
		// With exactly two passengers, any step of 23 or lower becomes 23 and the steps left
		// before it are skipped; FixedUpdate then moves it to 25, which this check leaves alone.
		if(RescueMainSave.passageirosatual == 2)
		{
			if(sumirBotao <= 23)
			{
				sumirBotao = 23;
			}
		}
		if(RescueMainSave.mapinhaLigado)
		{
			
			GenericHud.DrawTexture(Screen.width/2, Screen.height/2, MiniMapa.width*2.4f, MiniMapa.height*2.4f, MiniMapa, true, GenericAlign.MIDDLE_CENTER);

			if(MensagemAjuda == 4)
			{
				// First the message 4 box with its X; after the X sets the counter to 3, a
				// full-screen button takes the next tap and moves to message 30.
				if(tempoTutorial2 < 3)
				{
					Rect rect = GenericHud.DrawTexture(Screen.width/2 + 250*GenericHud.scale, Screen.height/2 + 250*GenericHud.scale, CaixaDeTexto.width*2, CaixaDeTexto.height*2, CaixaDeTexto, true, GenericAlign.MIDDLE_CENTER);
					GenericHud.Label(TextFiles.tutorial4, "Reload/letrasComunsBrancas", rect.x + 20*GenericHud.scale, rect.y + 60*GenericHud.scale, 0.53f*GenericHud.scale);
					if(GenericHud.Button(new Rect(rect.x + rect.width - 68*GenericHud.scale,rect.y,50*GenericHud.scale, 50*GenericHud.scale), "X"))
					{
						Debug.Log("FECHA 4");
						tempoTutorial2 = 3;
					}
				}
				else
				{
					if(tempoTutorial2 >= 3)
					{
						if(GenericHud.Button(new Rect(0,0, Screen.width, Screen.height), "TODA A TELA"))
						{
							tempoTutorial2 = 4;
							MensagemAjuda = 30;
						}
					}
				}
			}
			
			if(MensagemAjuda == 30)
			{
				Rect rect = GenericHud.DrawTexture(Screen.width/2 + 250*GenericHud.scale, Screen.height/2 + 250*GenericHud.scale, CaixaDeTexto.width*2, CaixaDeTexto.height*2, CaixaDeTexto, true, GenericAlign.MIDDLE_CENTER);
				GenericHud.Label(TextFiles.tutorial30, "Reload/letrasComunsBrancas", rect.x + 20*GenericHud.scale, rect.y + 60*GenericHud.scale, 0.53f*GenericHud.scale);
				if(GenericHud.Button(new Rect(rect.x + rect.width - 68*GenericHud.scale,rect.y,50*GenericHud.scale, 50*GenericHud.scale), "X"))
				{
					Debug.Log("FECHA 30");
					MensagemAjuda = 0;
					tempoTutorial = 0;
				}
			}
			
			GUI.skin = digitaltext;
	
			// RETURN closes the map and brings back the helicopter camera; tempoTutorial2 of 5
			// means a reopened map with message 4 goes straight to the full-screen tap.
			if(GenericHud.Button(new Rect(Screen.width/2 + 10*GenericHud.scale, 0, 475*GenericHud.scale, 115 * GenericHud.scale), "RETURN"))
			{
				tempoTutorial2 = 5;
				tempoTutorial = 0;
				RescueMainSave.mapinhaLigado = false;
				HabilitaCamera ("CameraHelicoptero");
				
			}
			
			
	
		
			if(TamanhoDaTela == false && voltarMenuBACKativo == false)
			{
				if(GUI.Button(new Rect(posX / 2, 30, 370, 120), string.Empty))
				{
					tempoTutorial2 = 0;
					tempoTutorial = 0;
					RescueMainSave.mapinhaLigado = false;
				}
				if(GUI.Button(new Rect(80, 30, 370, 120), string.Empty))
				{
					voltarMenuBACKativo = true;
					return;
				}
			}
						
			// In step 6 the log text blinks: tempoPISCApisca grows at half speed, so the text
			// shows for 1 second and hides for 1 second.
			if(sumirBotao == 6)
			{
				tempoPISCApisca += Time.deltaTime * 0.5f;
				if(tempoPISCApisca <= 0.5f)
				{
					DesenhaTextoLogTutorial();
				}
				if(tempoPISCApisca >= 1)
				{
					tempoPISCApisca = 0;
				}
			}
			else
			{
				DesenhaTextoLogTutorial();
			}
			// On every map pass a press can move Objetivo, the point the arrow steers toward.
			MoveObjetivo();
			
			// Three layouts of the same exit prompt; the left button saves progress and sets
			// Loading.to to 2, the right one only closes the prompt.
			if(voltarMenuBACKativo)
			{
				if(voltarMenuBACK == 1)
				{
					GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), PedeParaSair);
					if(GUI.Button(new Rect(30, 200, 180, 100), string.Empty))
					{
						
						LableParaLoading = true;
						RescueMainSave.resgatetotalCenaTutorial = 1;
						
						if(RescueMainSave.nivel <= 0)
						{
							RescueMainSave.nivel =1;
							PlayerPrefs.SetInt("nivel", RescueMainSave.nivel);
						}
						PlayerPrefs.SetInt("RescueMainSave.resgatetotalCenaTutorial" , RescueMainSave.resgatetotalCenaTutorial);
						
						voltarMenuBACKativo = false;
						RescueMainSave.mapinhaLigado = false;
						Loading.to = 2;
					}
					
					if(GUI.Button(new Rect(260, 200, 180, 100), string.Empty))
					{
						voltarMenuBACKativo = false;
					}
				}
				if(voltarMenuBACK == 2)
				{
					GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), PedeParaSair);
					if(GUI.Button(new Rect(80, 400, 350, 170), string.Empty))
					{
						
						LableParaLoading = true;
						RescueMainSave.resgatetotalCenaTutorial = 1;
						if(RescueMainSave.nivel <= 0)
						{
							RescueMainSave.nivel =1;
							PlayerPrefs.SetInt("nivel", RescueMainSave.nivel);
						}
						PlayerPrefs.SetInt("RescueMainSave.resgatetotalCenaTutorial" , RescueMainSave.resgatetotalCenaTutorial);

						voltarMenuBACKativo = false;
						RescueMainSave.mapinhaLigado = false;
						Loading.to = 2;
					}
					
					if(GUI.Button(new Rect(500, 400, 370, 170), string.Empty))
					{
						voltarMenuBACKativo = false;
					}
				}
				if(voltarMenuBACK == 3)
				{
					GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), PedeParaSair);
					if(GUI.Button(new Rect(80, 480, 350, 170), string.Empty))
					{
						
						LableParaLoading = true;
						RescueMainSave.resgatetotalCenaTutorial = 1;
						
						if(RescueMainSave.nivel <= 0)
						{
							RescueMainSave.nivel =1;
							PlayerPrefs.SetInt("nivel", RescueMainSave.nivel);
						}
						PlayerPrefs.SetInt("RescueMainSave.resgatetotalCenaTutorial" , RescueMainSave.resgatetotalCenaTutorial);

						voltarMenuBACKativo = false;
						RescueMainSave.mapinhaLigado = false;
						Loading.to = 2;
					}
					
					if(GUI.Button(new Rect(500, 480, 370, 170), string.Empty))
					{
						voltarMenuBACKativo = false;
					}
				}
			}
			
			// Skip the flight HUD while the map is open.
			return;
		}
		
		
		// The time scale is set from RescueConstantes on every pass while the map is closed.
		Time.timeScale = RescueConstantes.currtimescale;
		
		if(newlog)
		{
			GUI.skin = digitaltext;
			scroll += Time.deltaTime * 8;
			
			// The banner starts 200 px left of the screen and moves 8 px per second; at width 960
			// it stops after (960 + 200) / 8 = 145 seconds.
			GUI.Label(new Rect((-200 + scroll),15,Screen.width/2,Screen.height/2),(string)Displaydigit[Displaydigit.Count - 1]);
			if(scroll > Screen.width + 200)
			{
				newlog = false;
				scroll = 0;
			}
		}

		if(sumirBotao >= 21)
		{
			if(sumirBotao == 21)
			{
				// Blinks 1 second on and 1 second off using tempoPISCApisca; from step 22 on the
				// hover button stays drawn.
				tempoPISCApisca += Time.deltaTime * 1f;
				if(tempoPISCApisca >= 1)
				{
					Pisca2 = false;
					if(tempoPISCApisca >= 2)
					{
						tempoPISCApisca = 0;
						Pisca2 = true;
					}
				}
			}
			if(Pisca2 || sumirBotao > 21)
			{
				if(hoverPrecionado == false)
				{
					Pisca3 = true;
					// Drawn one texture height above the bottom edge: y = posY - 2 * height.
					GUI.DrawTexture (new Rect (0.0f, 
					                           posY - (Hover.height + Hover.height), 
					                           Hover.width, 
					                           Hover.height), Hover);
				}
				else
				{
					GUI.DrawTexture (new Rect (0.0f, 
					                           posY - (HoverPrec.height + HoverPrec.height), 
					                           HoverPrec.width, 
					                           HoverPrec.height), HoverPrec);
				}
			}
		}
		
		if(sumirBotao >= 1)
		{
			if(sumirBotao == 1)
			{
				tempoPISCApisca += Time.deltaTime * 1f;
				if(tempoPISCApisca >= 1)
				{
					Pisca1 = false;
					if(tempoPISCApisca >= 2)
					{
						tempoPISCApisca = 0;
						Pisca1 = true;
					}
				}
			}
			if(Pisca1)
			{
				if(alavancaprecionada == false)
				{
					GenericHud.DrawTexture(0f, Screen.height, Alavanca.width * 1.8f, Alavanca.height * 1.8f, Alavanca, true, GenericAlign.BOTTON_LEFT);
				}
				else
				{
					GenericHud.DrawTexture(0f, Screen.height, AlavancaPrec.width * 1.8f, AlavancaPrec.height * 1.8f, AlavancaPrec, true, GenericAlign.BOTTON_LEFT);
				}
			}
			// A zero-size rect is skipped; pressing FLY sets the climb flag and, in step 1, ends
			// the lever lesson.
			if(alavancaRect.width != 0 && alavancaRect.height != 0 && GenericHud.Button(alavancaRect, "FLY"))
			{
				
				RescueMainSave.subir = true;
				alavancaprecionada = true;
				
				if(sumirBotao == 1)
				{
					Pisca1 = true;
					sumirBotao = 2;
					MensagemAjuda = 0;
				}
			}

		}

		if(sumirBotao >= 9)
		{
			if(sumirBotao == 9)
			{
				tempoPISCApisca += Time.deltaTime * 1f;
				if(tempoPISCApisca >= 1)
				{
					Pisca5 = false;
					if(tempoPISCApisca >= 2)
					{
						tempoPISCApisca = 0;
						Pisca5 = true;
					}
				}
			}
			if(Pisca5 || sumirBotao > 9)
			{
				GenericHud.DrawTexture(Screen.width  , Screen.height, GrabWater.width * 2.4f, GrabWater.height * 2.4f, GrabWater, false, GenericAlign.BOTTON_RIGHT);
			
				if(mostrandoBotoesAction)
				{
					// The water and grab buttons step left from the action button by Water.width *
					// 2.4 - 40 * scale each.
					if(GenericHud.Button(GenericHud.DrawTexture(Screen.width - (Water.width * 2.4f - 40*GenericHud.scale)*1, Screen.height, Water.width * 2.4f, Water.height * 2.4f, Water, false, GenericAlign.BOTTON_RIGHT), "W"))
					{
						RescueMainSave.agua = true;
					}
					if(GenericHud.Button(GenericHud.DrawTexture(Screen.width - (Water.width * 2.4f - 40*GenericHud.scale)*2, Screen.height, Grab.width * 2.4f, Grab.height * 2.4f, Grab, false, GenericAlign.BOTTON_RIGHT), "G"))
					{
						RescueMainSave.gancho = true;
					}
				}

				// Built once on the first draw: the action rect is widened leftward by two button
				// steps, so presses anywhere on the W/G/action row do not move the helicopter.
				if(actionRect.x == 0 && actionRect.y == 0 && actionRect.width == 0 && actionRect.height == 0)
				{
					actionRect = GenericHud.GetDrawTextureRect(Screen.width, Screen.height, GrabWater.width * 2.4f, GrabWater.height * 2.4f, GrabWater, false, GenericAlign.BOTTON_RIGHT);
					actionRect.x -= (Water.width * 2.4f - 40*GenericHud.scale)*2;
					actionRect.width += (Water.width * 2.4f - 40*GenericHud.scale)*2;
					allButtonsRects.Add(actionRect);
				}
			}
			// ACTION shows or hides the W/G row; in step 9 it also ends the blink and moves to
			// step 10.
			if(GenericHud.Button(GenericHud.GetDrawTextureRect(Screen.width  , Screen.height, GrabWater.width * 2.4f, GrabWater.height * 2.4f, GrabWater, false, GenericAlign.BOTTON_RIGHT), "ACTION"))
			{
				if(sumirBotao == 9)
				{
					tempoTutorial = 0;
					Pisca5 = true;
					
					MensagemAjuda = 0;
					sumirBotao = 10;
					
				}
				
				ativarAction = true;
				
				mostrandoBotoesAction = !mostrandoBotoesAction;
				Debug.Log("ACTION");
			}
		}
		
		
		
		if(sumirBotao >= 5)
		{
			if(sumirBotao == 5)
			{
				tempoPISCApisca += Time.deltaTime * 1f;
				if(tempoPISCApisca >= 1)
				{
					Pisca3 = false;
					if(tempoPISCApisca >= 2)
					{
						tempoPISCApisca = 0;
						Pisca3 = true;
					}
				}
			}
			if(Pisca3)
			{
				GenericHud.DrawTexture(Screen.width, 0f, Mapa.width * 2.4f, Mapa.height * 2.4f, Mapa, false, GenericAlign.TOP_RIGHT);
			}
			// The map button works from step 5 on; opening the map switches to CameraMenu.
			if(GenericHud.Button(GenericHud.GetDrawTextureRect(Screen.width, 0f, Mapa.width * 2.4f, Mapa.height * 2.4f, Mapa, false, GenericAlign.TOP_RIGHT), "MAPA"))
			{
				RescueMainSave.mapinhaLigado = true;
				HabilitaCamera ("CameraMenu");
				if(sumirBotao == 5)
				{	

					setaBool = true;//liga a seta
					sumirBotao = 6;
					Pisca3 = true;
					MensagemAjuda = 0;

				}
			}

		}
		
		if(LableParaLoading)
		{
			
			GUI.Label(new Rect(Screen.width / 2 - load.width / 2.5f, ((Screen.height - load.height) / 2), load.width, load.height), load);
		}
		
		
		
		// Shows the arrow in these step states; it points from Moveto toward Objetivo.
		if((setaBool && sumirBotao == 0) || sumirBotao == 7 || sumirBotao == 22 || sumirBotao == 26)//faz a seta liberar se estiver liberado.
		{
			// Within 50 units the arrow keeps its last angle; giro adds 180 to the yaw of the
			// LookAt rotation.
			if(Vector3.Distance(Objetivo.transform.position, Moveto.transform.position) > 50)
			{
				Moveto.transform.LookAt(Objetivo.transform.position);
				
				giro = 180 + Moveto.transform.rotation.eulerAngles.y;
			}
			else//faz a seta sumir quando vc chega na posiçao da chave/vitima.
			{
				enablearrow = false;
				
			}
			// RotateAroundPivot changes GUI.matrix for the rest of this pass, which is why the
			// arrow is the last thing drawn.
			GUIUtility.RotateAroundPivot(giro, new Vector2(posX / 2f, posY / 2f));
			
			GUI.DrawTexture (new Rect(posX / 1.3f,
			                          posY / 2f - SetaIpod.height / 2,
			                          SetaIpod.width,
			                          SetaIpod.height), SetaIpod);
		}
		
		DetectaMovimentoDaNave();
	}

	/// <summary>
	/// Turns a press on the flight view into a ground target. Presses on any registered button rect
	/// are ignored; otherwise a 500-unit raycast from the main camera is clamped to the limits and
	/// moveto goes 20 units toward negative x from the hit.
	/// </summary>
	void DetectaMovimentoDaNave()
	{
		if(RescueMainSave.mapinhaLigado)
			return;
		
		if(GenericInput.pressed)
		{
			bool hitted = false;
			
			for (int i = 0; i < allButtonsRects.Count; i++)
			{
				if(GenericInput.HitTest(allButtonsRects[i]))
				{
					hitted = true;
					break;
				}
			}
			
			if(!hitted)
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if(Physics.Raycast(ray, out hit, 500))
				{
					// Clamp example: with limitesx (400, -400), a hit at x 520 becomes 400 and one
					// at -450 becomes -400.
					if(hit.point.x > limitesx.x)
						hit.point = new Vector3(limitesx.x, hit.point.y, hit.point.z);
					
					if(hit.point.x < limitesx.y)
						hit.point = new Vector3(limitesx.y, hit.point.y, hit.point.z);
					
					if(hit.point.z > limitesz.x)
						hit.point = new Vector3(hit.point.x, hit.point.y, limitesz.x);
					
					if(hit.point.z < limitesz.y)
						hit.point = new Vector3(hit.point.x, hit.point.y, limitesz.y);
					moveto.position = hit.point + new Vector3(-20, 0, 0);
				}
			}
		}
	}

	/// <summary>
	/// Writes the mission log and status lines onto the minimap panel, inside the same rect the map
	/// texture is drawn in.
	/// </summary>
	void DesenhaTextoLogTutorial()
	{
		if(!RescueMainSave.mapinhaLigado)
			return;
		
		Rect rect = GenericHud.GetDrawTextureRect(Screen.width / 2, Screen.height / 2, MiniMapa.width*2.4f, MiniMapa.height*2.4f, MiniMapa, true, GenericAlign.MIDDLE_CENTER);
		
		GenericHud.Label(TextFiles.tutorialLog, "Reload/letrasPretas", rect.x + 60*GenericHud.scale, rect.y + 155*GenericHud.scale, 0.5f*GenericHud.scale);
		
		
		string text = string.Empty;
		
		text += TextFiles.hull + RescueMainSave.Estrutura + "% " + TextFiles.fuel + RescueMainSave.Gasolina + "%\n";
		
		text += TextFiles.passengers + RescueMainSave.passageirosatual + "/" + RescueMainSave.passageirosmax + "\n";
		
		// Multiplies before dividing, so 30 of 120 gives 25.
		text += TextFiles.water + RescueMainSave.aguaq * 100 / RescueMainSave.aguamax + " %\n";
		
		text += TextFiles.rescued + RescueMainSave.resgatesatual;
		
		GenericHud.Label(text, "Reload/letrasPretas", rect.x + 60*GenericHud.scale, rect.y + 470*GenericHud.scale, 0.5f*GenericHud.scale);
		
	}

	/// <summary>
	/// Map version of DetectaMovimentoDaNave: it raycasts up to 10000 units through CameraMenu and
	/// places Objetivo 25 units up and 25 toward negative z from the clamped hit.
	/// </summary>
	void MoveObjetivo()
	{
		Debug.Log("MoveObjetivo _ 1");
		if(!RescueMainSave.mapinhaLigado)
			return;
		
		Debug.Log("MoveObjetivo _ 2");
		
		if(GenericInput.pressed)
		{
			Debug.Log("MoveObjetivo _ 3");
			
			// The cast needs an active object named CameraMenu that has a Camera component.
			Camera camera = (Camera)GameObject.Find( "CameraMenu" ).GetComponent( typeof( Camera ) );
			Debug.Log("Camera = " + camera);
			Ray ray = camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit, 10000))
			{
				Debug.Log("Entrou no if");
				if(hit.point.x > limitesx.x)
					hit.point = new Vector3(limitesx.x, hit.point.y, hit.point.z);
				
				if(hit.point.x < limitesx.y)
					hit.point = new Vector3(limitesx.y, hit.point.y, hit.point.z);
				
				if(hit.point.z > limitesz.x)
					hit.point = new Vector3(hit.point.x, hit.point.y, limitesz.x);
				
				if(hit.point.z < limitesz.y)
					hit.point = new Vector3(hit.point.x, hit.point.y, limitesz.y);
				
				Objetivo.transform.position = hit.point + new Vector3(0,25,-25);
			}
		}
	}
}
