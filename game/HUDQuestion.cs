/*
 * Provides a yes/no prompt, shared through a static instance set in Awake. Start caches the two
 * buttons and the label, then hides the prompt. Show points both buttons at a caller's methods by
 * name, sets the text and activates the prompt, and Hide deactivates it; callers check isShowing
 * to avoid opening it twice.
 */
using UnityEngine;

public class HUDQuestion : MonoBehaviour {

    private UIButton btnYes;
    private UIButton btnNo;
    private SpriteText label;

    public bool isShowing = false;

    static HUDQuestion instance = null;

    public static HUDQuestion Instance()
    {
        return instance;
    }

    void Awake()
    {
        instance = this;
    }

	// Use this for initialization
	void Start () {
        btnYes = (UIButton)transform.FindChild("btnNo").GetComponent(typeof(UIButton));
        btnNo = (UIButton)transform.FindChild("btnYes").GetComponent(typeof(UIButton));
        label = (SpriteText)transform.FindChild("label").GetComponent(typeof(SpriteText));
        Hide();
	}
    
    /// <summary>
    /// Relies on Start having already cached the buttons and label; the method names must exist on
    /// scriptWithMetods, or the clicks call nothing.
    /// </summary>
    public void Show(string question, MonoBehaviour scriptWithMetods, string OnYes, string OnNo)
    {
        btnYes.scriptWithMethodToInvoke = scriptWithMetods;
        btnNo.scriptWithMethodToInvoke = scriptWithMetods;
        btnYes.methodToInvoke = OnYes;
        btnNo.methodToInvoke = OnNo;
        label.Text = question;
        // Activating recursively turns on the buttons and label that Hide turned off.
        this.gameObject.SetActiveRecursively(true);
        isShowing = true;
    }

    public void Hide()
    {        
        isShowing = false;
        this.gameObject.SetActiveRecursively(false);
    }
}
