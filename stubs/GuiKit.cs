// Stand-in for the 3D GUI kit the menus are built with (buttons, toggle buttons, sprite texts and
// a panel manager). Written from what the game's scripts call; nothing is drawn.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// A button, a square of width world units about its position: a click calls methodToInvoke by
/// name on scriptWithMethodToInvoke.
/// </summary>
public class UIButton : MonoBehaviour
{
    public MonoBehaviour scriptWithMethodToInvoke;
    public string methodToInvoke;
    public float width = 1;

    public virtual void Click()
    {
        if (scriptWithMethodToInvoke && !string.IsNullOrEmpty(methodToInvoke))
            Host.Send(scriptWithMethodToInvoke, methodToInvoke, null);
    }
}

/// <summary>A button with named states: a click moves it to its next state, then calls its method.</summary>
public class UIStateToggleBtn : UIButton
{
    public string[] states = { "Unchecked", "Checked" };
    int state;

    public string StateName { get { return states[state]; } }

    public void SetToggleState(string stateName)
    {
        int i = System.Array.IndexOf(states, stateName);
        if (i >= 0) state = i;
    }

    public override void Click()
    {
        state = (state + 1) % states.Length;
        base.Click();
    }
}

public class SpriteText : MonoBehaviour
{
    public string Text = "";
}

/// <summary>Its panels are its child objects; the one brought in becomes current and is shown, the others hidden.</summary>
public class UIPanelManager : MonoBehaviour
{
    public GameObject CurrentPanel;

    void Start()
    {
        if (CurrentPanel == null && transform.children.Count > 0) BringInImmediate(transform.children[0].gameObject.name);
    }

    public void BringIn(string panelName) { BringInImmediate(panelName); }

    public void BringInImmediate(string panelName)
    {
        foreach (Transform panel in transform.children.ToList())
        {
            bool shown = panel.gameObject.name == panelName;
            panel.gameObject.SetActiveRecursively(shown);
            if (shown) CurrentPanel = panel.gameObject;
        }
    }
}
