/*
 * Drives the in-game button HUD: it pins buttons to screen corners through guiCamera, slides the
 * water and grab buttons in and out, and scrolls queued messages across a banner. Click handlers
 * and the static OnFly, OnGrab and OnWater flags, consumed in FixedUpdate, set RescueMainSave
 * flags that a delayed FalsilizaTudo clears. While HUDResults.level is 0 each handler also reports
 * to TutorialManager.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HUDInGame : MonoBehaviour
{
    /// <summary>
    /// Local y where water and grab rest when hidden, and the target FixedUpdate damps toward when
    /// hiding.
    /// </summary>
    private const float distanciaObjAction = -38;

    public Material buttonsMaterial;

    public GameObject hover;
    public GameObject action;
    public GameObject water;
    public GameObject grab;
    public GameObject mapa;
    public GameObject flyLand;
    public GameObject seta;
    public GameObject message;
    public GameObject tutorial;
    
    private List<GameObject> gameObjectList;
    
    private UIStateToggleBtn toggleHover;
    public Camera guiCamera;

    /// <summary>
    /// Whether water and grab should slide to their shown height; every handler clears it and only
    /// the action button can set it.
    /// </summary>
    private bool showActionButtons;

    private float waterYPos;
    private float grabYPos;
    private float refGrab;
    private float refWater;
    /// <summary>
    /// Seconds since the last button animation began; FixedUpdate animates only while it is under
    /// 3, and handlers reset it to 0.
    /// </summary>
    private float elapsedTweenTime;
    public bool pressFly;

    public SpriteText txtMessage;
    /// <summary>
    /// Message queue whose head is the one on screen.
    /// </summary>
    private List<string> listaDeMensagens;

    public static bool OnWater = false;
    public static bool OnFly = false;
    public static bool OnGrab = false;

	void Awake () 
	{
        listaDeMensagens = new List<string>();
	    
        
        tutorial.transform.localPosition = new Vector3(90000, 90000, 0);
        
        EscondeBotoesAuxiliares();
	}

    void Start()
    {
        pressFly = false;
        waterYPos = distanciaObjAction;
        grabYPos = -2;
        elapsedTweenTime = 0;
        
        if(buttonsMaterial != null)
        {
            // Zero alpha hides the shared button material while this HUD is enabled; OnDisable
            // restores opaque white.
            buttonsMaterial.color = new Color(0,0,0,0);
        }
        
        gameObjectList = new List<GameObject>();
        gameObjectList.Add(hover);
        gameObjectList.Add(action);
        gameObjectList.Add(water);
        gameObjectList.Add(grab);
        gameObjectList.Add(mapa);
        gameObjectList.Add(flyLand);
        AjustButtons();
        
        message.transform.localPosition = new Vector3(0, message.transform.localPosition.y, message.transform.localPosition.z);
        txtMessage = (SpriteText)message.transform.Find("messageText").gameObject.GetComponent(typeof(SpriteText));
        txtMessage.Text = string.Empty;
        txtMessage.transform.localPosition = new Vector3(-140, 0, -0.5f);
        // Starts from a clean state: action flags off, hover off, no message shown.
        FalsilizaTudo();
        RescueMainSave.hoover = false;
        HideMessage();
    }

    /// <summary>
    /// Runs when a message finishes scrolling: hides the banner, drops the finished head and chains
    /// into the next message if any. At Start the queue is empty, so it only hides.
    /// </summary>
    private void HideMessage()
    {
        message.gameObject.active = false;
        txtMessage.gameObject.active = false;
        txtMessage.Text = string.Empty;

        if (listaDeMensagens.Count > 0)
            listaDeMensagens.RemoveAt(0);

        if (listaDeMensagens.Count >= 1)
        {
            ShowMessage(listaDeMensagens[0]);
        }
    }

    public void AddMessage(string message)
    {
        listaDeMensagens.Add(message);

        // After Add the count is always at least 1, so the text decides: with X scrolling, adding
        // Y leaves X running and Y waits for HideMessage.
        if (listaDeMensagens.Count >= 1 && txtMessage.Text != listaDeMensagens[0])
        {
            ShowMessage(listaDeMensagens[0]);
        }
    }

    private void ShowMessage(string msg)
    {
        if (this.gameObject.active)
        {
            message.gameObject.SetActiveRecursively(true);
        }
        txtMessage.Text = msg;
        txtMessage.transform.localPosition = new Vector3(-150, 0, -0.5f);
        // Stopping the running tween and restarting from x -150 lets a new message replace one
        // mid-scroll; the move begins half a second later.
        iTween.Stop(txtMessage.gameObject);
        Invoke("StartTweenMessage", 0.5f);
    }

    void StartTweenMessage()
    {
        Hashtable myTween = new Hashtable();
        // Moves the text to x 150 over 15 seconds at constant speed, then calls HideMessage on
        // this object to advance the queue.
        myTween.Add("x", 150f);
        myTween.Add("time", 15f);
        myTween.Add("easetype", iTween.EaseType.linear);
        myTween.Add("oncomplete", "HideMessage");
        myTween.Add("oncompletetarget", this.gameObject);
        iTween.MoveTo(txtMessage.gameObject, myTween);
    }
    
    private void AjustButtons()
    {
        toggleHover = hover.GetComponent<UIStateToggleBtn>();
        toggleHover.SetToggleState("Unchecked");

        ArrangeHUD();
    }

    private void PositionWater()
    {
        UIButton waterButton = (UIButton)water.GetComponent(typeof(UIButton));
        // Water sits 1.4 button widths left of its parent's origin; a 40-wide button lands at x
        // -56.
        water.transform.localPosition = new Vector3((waterButton.width) * -1.4f, water.transform.localPosition.y, water.transform.localPosition.z);
    }

    private void PositionGrab()
    {
        UIButton grabButton = (UIButton)grab.GetComponent(typeof(UIButton));
        // 2.7 widths, so a 40-wide grab lands at -108, further left than water.
        grab.transform.localPosition = new Vector3((grabButton.width) * -2.7f, grab.transform.localPosition.y, grab.transform.localPosition.z);
    }

    private void ArrangeHUD()
    {
        if (hover != null)
        {
            // ScreenToWorldPoint takes pixels from the bottom-left at depth 10 before guiCamera;
            // the 2-pixel offsets push anchors just past the screen edges.
            hover.transform.position = guiCamera.ScreenToWorldPoint(new Vector3(-2, Screen.height * 0.55f, 10));
        }

        if (action != null)
        {
            action.transform.position = guiCamera.ScreenToWorldPoint(new Vector3(Screen.width + 2, 0, 10));
        }
        
        if (mapa != null)
        {
            mapa.transform.position = guiCamera.ScreenToWorldPoint(new Vector3(Screen.width + 2, Screen.height + 2, 10));
            if (message != null)
            {
                // The banner is centred on x 0, 15 units below mapa and one unit further along z.
                message.transform.position = new Vector3(0, mapa.transform.position.y - 15, mapa.transform.position.z + 1);
            }
        }
        
        if (flyLand != null)
        {
            flyLand.transform.position = guiCamera.ScreenToWorldPoint(new Vector3(-2, -1, 10));
        }
    }

    private void EscondeBotoesAuxiliares()
    {
        water.transform.localPosition = new Vector3(water.transform.localPosition.x, distanciaObjAction, 0);
        grab.transform.localPosition = new Vector3(grab.transform.localPosition.x, distanciaObjAction, 0);
        showActionButtons = false;
    }

    void OnDisable()
    {
        if (buttonsMaterial != null)
        {
            buttonsMaterial.color = new Color(1, 1, 1, 1);
        }
    }

    void FixedUpdate()
    {
        if (OnFly)
        {
            OnClickFlyLand();
            OnFly = false;
        }
        if (OnGrab)
        {
            OnClickGrab();
            OnGrab = false;
        }
        if (OnWater)
        {
            OnClickWater();
            OnWater = false;
        }
        

        // For 3 seconds after a click both buttons damp toward y 0.15 when shown or the hidden
        // depth otherwise. Showing starts grab 0.2 seconds after water; hiding starts water 0.1
        // seconds after grab. Before its delay passes, a button's stored y is reapplied unchanged.
        if (elapsedTweenTime < 3.0f)
        {
            if (showActionButtons)
            {
                waterYPos = Mathf.SmoothDamp(water.transform.localPosition.y, 0.15f, ref refWater, 0.2f);
                if (elapsedTweenTime >= 0.2f)
                {
                    grabYPos = Mathf.SmoothDamp(grab.transform.localPosition.y, 0.15f, ref refGrab, 0.2f);
                }
            }
            else
            {
                if (elapsedTweenTime >= 0.1f)
                {
                    waterYPos = Mathf.SmoothDamp(water.transform.localPosition.y, distanciaObjAction, ref refWater, 0.15f);
                }
                grabYPos = Mathf.SmoothDamp(grab.transform.localPosition.y, distanciaObjAction, ref refGrab, 0.15f);
            }

            grab.transform.localPosition = new Vector3(grab.transform.localPosition.x, grabYPos, 0);
            water.transform.localPosition = new Vector3(water.transform.localPosition.x, waterYPos, 0);
            elapsedTweenTime += Time.fixedDeltaTime;
        }
    }

    private void OnClickWater()
    {
        
        elapsedTweenTime = 0;
        showActionButtons = false;
        // Cancelling first keeps only the newest reset timer, so an older one cannot clear the
        // flag early; water stays on 3 seconds, grab and fly 0.5.
        CancelInvoke("FalsilizaTudo");
        RescueMainSave.agua = true;
        Invoke("FalsilizaTudo", 3);

        if (HUDResults.level == 0)
           TutorialManager.Instance().ClicouNoSubAction();

    }

    private void OnClickGrab()
    {
        elapsedTweenTime = 0;
        showActionButtons = false;
        CancelInvoke("FalsilizaTudo");
        RescueMainSave.gancho = true;
        Invoke("FalsilizaTudo", 0.5f);

        if (HUDResults.level == 0)
           TutorialManager.Instance().ClicouNoSubAction();
    }

    private void OnClickFlyLand()
    {
        pressFly = true;

        CancelInvoke("FalsilizaTudo");
        RescueMainSave.subir = true;
        Invoke("FalsilizaTudo", 0.5f);
        elapsedTweenTime = 0;
        showActionButtons = false;

        if (HUDResults.level == 0)
           TutorialManager.Instance().SetMovimentacaoTip();
    }
    private void FalsilizaTudo()
    {
        RescueMainSave.subir = false;
        RescueMainSave.agua = false;
        RescueMainSave.gancho = false;
    }
    private void OnClickMapa()
    {
        GamePlay.ResumeMapa = true;
        GamePlay.Instance().SetHUDMapaMenu();
       
        elapsedTweenTime = 0;
        showActionButtons = false;

        if (HUDResults.level == 0)
           TutorialManager.Instance().SetMapaTip();
    }

    private void OnClickActionButton()
    {
        elapsedTweenTime = 0;
        showActionButtons = !showActionButtons;

        if (HUDResults.level == 0)
           TutorialManager.Instance().ClicouNoAction();
    }

    protected void OnToggleButton()
    {

        // Hover is on only when the toggle's state name is exactly Checked.
        RescueMainSave.hoover = toggleHover.StateName == "Checked";

        if (HUDResults.level == 0)
           TutorialManager.Instance().ClicouHover();
    }

    private void OnClickButton()
    {
        Debug.Log("Clickei no botao");
    }
}
