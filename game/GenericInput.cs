/*
 * Merges mouse and touch input so callers can test presses and rects without regard to which
 * device produced them.
 */
using UnityEngine;
using System.Collections.Generic;

public class GenericInput

{
    public static bool pressed
    {
        get
        {
            bool clicou = false;
            if (Input.GetMouseButton(0))
            {
                clicou = true;
            }

            if (Input.touches.Length > 0)
            {
                clicou = true;
            }

            return clicou;
        }
    }
    /// <summary>
    /// Touch positions first, then the mouse while its left button is held, in screen pixels from
    /// the bottom-left.
    /// </summary>
    public static List<Vector2> touches
    {
        get
        {
            List<Vector2> touchList = new List<Vector2>();
            foreach (Touch t in Input.touches)
            {
                touchList.Add(t.position);
            }
            if (Input.GetMouseButton(0))
            {
                touchList.Add(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
            }
            return touchList;
        }
    }
    public static bool HitTest(Rect rect)
    {
        List<Vector2> touchs = GenericInput.touches;
        for (int i = 0; i < touchs.Count; i++)
        {
            Vector2 touch = touchs[i];
            // GUI rects count y from the top, so y is flipped: at height 768 a touch at y 700
            // tests as 68.
            touch.y = Screen.height - touch.y;
            if (rect.Contains(touch))
            {
                return true;
            }
        }

        return false;
    }
}
