/*
 * Holds inspector-set references for a tutorial screen: target objects, GUI skins, text-box
 * textures, layout numbers, flags and two device-specific texture sets. Start and Update have
 * empty bodies, so at runtime the component does nothing beyond keeping these values.
 */
using System.Collections;
using UnityEngine;

public class Tutorial : MonoBehaviour {
	
	public GameObject Moveto;
	public GameObject Objetivo;
	public float um;
	public float dois;
	public float tres;
	public float quatro;
	public Texture2D PedeParaSair;
	public Texture2D CaixaDeTextoPeq;
	public Texture2D CaixaDeTextoGra;
	/// <summary>
	/// A private texture slot beside the public small and large text-box textures.
	/// </summary>
	private Texture2D CaixaDeTexto;
	public GUISkin FonteDoTExto;
	public GUISkin FonteDoTExtoGrande;
	private float MensagemAjuda;
	private float tempoTutorial;
	private float tempoTutorial2;
	private float tempoPISCApisca;
	public GameObject vitimaTexto;
	public GameObject heliTexto;
	public GameObject basefinal;

	public Vector2 limitesx;
	public Vector2 limitesz;	
	public Transform moveto;
	public float relacaox;
	public float relacaoy;
	public bool botoescima;
	public bool botoesbaixo;
	public GUISkin digitaltext;
	public GUISkin digitaltextbig;
	public GUISkin SemBotao;
	private float MoverAction;
	private float posX;
	private float posY;
	public bool enablearrow;
	public float giro; 
	private int count;
	/// <summary>
	/// These private unsuffixed textures mirror the public sets below, one suffixed Ipod and one
	/// 4g, which hold the same kinds of images.
	/// </summary>
	private Texture2D Alavanca;
	private Texture2D AlavancaPrec;
	private Texture2D Hover;
	private Texture2D HoverPrec;
	private Texture2D GrabWater;
	private Texture2D Mapa;
	private Texture2D Grab;
	private Texture2D Water;
	
	private Texture2D MiniMapa;
	
	public Texture2D AlavancaIpod;
	public Texture2D AlavancaPrecIpod;
	public Texture2D HoverIpod;
	public Texture2D HoverPrecIpod;
	public Texture2D GrabWaterIpod;
	public Texture2D MapaIpod;
	public Texture2D SetaIpod;
	public Texture2D GrabIpod;
	public Texture2D WaterIpod;
	public Texture2D MiniMapaIpod;
	public Texture2D Alavanca4g;
	public Texture2D AlavancaPrec4g;
	public Texture2D Hover4g;
	public Texture2D HoverPrec4g;
	public Texture2D GrabWater4g;
	public Texture2D Mapa4g;
	public Texture2D Grab4g;
	public Texture2D Water4g;
	public Texture2D MiniMapa4g;
	
	/// <summary>
	/// An untyped ArrayList, so its items are read back as object and need casting.
	/// </summary>
	private ArrayList Displaydigit;

	private float temporizadorGameOver;
	#region funçoes auxiliares
	private Rect alavancaRect;

	#endregion

	void Start () {

	
	}
	
	void Update () {

	}
}
