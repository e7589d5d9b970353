/*
 * Draws HUD elements with Unity's immediate-mode GUI, sized against a reference resolution. scale
 * and maxScale turn the screen-to-reference ratio into a factor that DrawTexture and
 * GetDrawTextureRect apply before anchoring a rect by a GenericAlign value. Label builds text from
 * per-character textures that GetLetter loads from Resources and keeps in a static cache. Button
 * and DrawTexture set GUI.skin first, so they belong inside OnGUI like the GUI calls they wrap.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Cache entry pairing a character and its source folder with the texture loaded for them, which
/// may be null.
/// </summary>
public class Letter
{
    public Texture2D texture;
    public string text;
    public string sourcePath;
}

public class GenericHud
{
    /// <summary>
    /// Button reads this on every call to decide whether to show text, but GetGUISkin reads it only
    /// when it first builds the skin, so later changes do not swap the skin.
    /// </summary>
    public static bool DEBUG = false;
	private static GUISkin guiSkin = null;
    /// <summary>
    /// Reference resolution that screen size is divided by; 1024 by 768 until Initialize replaces
    /// it.
    /// </summary>
    private static float width = 1024;
    private static float height = 768;
    private static bool initialized = true;

    public static void Initialize(float _width, float _height)
    {
        width = _width;
        height = _height;
        initialized = true;
    }

    /// <summary>
    /// Gains an entry for every distinct character and folder pair GetLetter is asked for and is
    /// never cleared here.
    /// </summary>
    private static List<Letter> listLetter = new List<Letter>();

    /// <summary>
    /// Larger of the width and height ratios, so content fills the screen and may overflow the
    /// other axis; a 1280 by 720 screen against 1024 by 768 gives 1.25 over 0.9375, so 1.25.
    /// </summary>
    public static float maxScale
    {
        get
        {
            if (!initialized)
            {
                return 1;
            }
            else
            {
                float ratioX = Screen.width / width;
                float ratioY = Screen.height / height;

                float ratio = ratioX > ratioY ? ratioX : ratioY;

                return ratio;
            }
        }
    }

    /// <summary>
    /// Smaller of the two ratios, so scaled content always fits; the same 1280 by 720 screen gives
    /// 0.9375.
    /// </summary>
    public static float scale
    {
        get
        {
            if (!initialized)
            {
                return 1;
            }
            else
            {
                float ratioX = Screen.width / width;
                float ratioY = Screen.height / height;

                float ratio = ratioX < ratioY ? ratioX : ratioY;

                return ratio;
            }
        }
    }

    /// <summary>
    /// Returns the cached texture for a character and folder, or loads one named by the character's
    /// position in a fixed 52-entry table.
    /// </summary>
    private static Texture2D GetLetter(string letter, string sourcePath)
    {
        for (int i = 0; i < listLetter.Count; i++)
        {
            if (listLetter[i].text == letter && listLetter[i].sourcePath == sourcePath)
            {
                return listLetter[i].texture;
            }
        }
        // Table order fixes resource names: digits take indices 0 to 9, letters 10 to 35,
        // punctuation 36 onward.
        List<string> listaLetras = new List<string>();
        listaLetras.Add("0");
        listaLetras.Add("1");
        listaLetras.Add("2");
        listaLetras.Add("3");
        listaLetras.Add("4");
        listaLetras.Add("5");
        listaLetras.Add("6");
        listaLetras.Add("7");
        listaLetras.Add("8");
        listaLetras.Add("9");
        listaLetras.Add("A");
        listaLetras.Add("B");
        listaLetras.Add("C");
        listaLetras.Add("D");
        listaLetras.Add("E");
        listaLetras.Add("F");
        listaLetras.Add("G");
        listaLetras.Add("H");
        listaLetras.Add("I");
        listaLetras.Add("J");
        listaLetras.Add("K");
        listaLetras.Add("L");
        listaLetras.Add("M");
        listaLetras.Add("N");
        listaLetras.Add("O");
        listaLetras.Add("P");
        listaLetras.Add("Q");
        listaLetras.Add("R");
        listaLetras.Add("S");
        listaLetras.Add("T");
        listaLetras.Add("U");
        listaLetras.Add("V");
        listaLetras.Add("W");
        listaLetras.Add("X");
        listaLetras.Add("Y");
        listaLetras.Add("Z");
        listaLetras.Add("-");
        listaLetras.Add("+");
        listaLetras.Add("=");
        listaLetras.Add(",");
        listaLetras.Add(".");
        listaLetras.Add(":");
        listaLetras.Add("?");
        listaLetras.Add("!");
        listaLetras.Add("\\");
        listaLetras.Add("/");
        listaLetras.Add("(");
        listaLetras.Add(")");
        listaLetras.Add("@");
        listaLetras.Add("#");
        listaLetras.Add("$");
        listaLetras.Add("%");

        // For B this gives sourcePath/letra_11; a character outside the table gives index -1 and a
        // name ending in letra_-1.
        int index = listaLetras.IndexOf(letter);
        string spriteName = sourcePath + "/letra_" + index;

        // Resources.Load returns null when nothing matches; that null is cached too, so the load
        // is not retried and Label skips the character.
        Texture2D texture = (Texture2D)Resources.Load(spriteName);
        Letter newLetter = new Letter();
        newLetter.sourcePath = sourcePath;
        newLetter.text = letter;
        newLetter.texture = texture;
        listLetter.Add(newLetter);
        return texture;
    }




    /// <summary>
    /// Draws uppercased text one glyph texture per character, advancing 30 scaled pixels per
    /// character. A space, or a character with no glyph texture, draws nothing but still advances,
    /// because the loop increment still raises lines.
    /// </summary>
    public static void Label(string str, string sourcePath, float x, float y, float scale)
    {
        str = str.ToUpper();
        int lines = 0;
        float accumY = y;
        // Each glyph sits at x plus lines times 30 times scale; for AB at scale 1 the glyphs land
        // at x and x+30.
        for (int i = 0; i < str.Length; lines++, i++)
        {
            string letra = str[i] + "";
            if (letra == " ")
            {
                continue;
            }
            if (letra == "\n")
            {
                // Set to -1 because the loop increment still runs after continue, so the next
                // line's first character starts back at x.
                lines = -1;
                // Line height comes from the A glyph: a 40-pixel A at scale 0.5 moves the next
                // line down by (40+5)*0.5 = 22.5.
                Texture2D tex = GetLetter("A", sourcePath);
                accumY += (tex.height + 5) * scale;
                continue;
            }

            Texture2D texture = GetLetter(str[i] + "", sourcePath);
            if (texture == null)
            {
                continue;
            }
            GUI.DrawTexture(new Rect(x + lines * 30 * scale, accumY, texture.width * scale, texture.height * scale), texture);
        }
    }

    /// <summary>
    /// Builds the skin once and reuses it: in DEBUG it loads Reload/DebugGuiSkin, otherwise it
    /// makes a new default GUISkin.
    /// </summary>
    private static GUISkin GetGUISkin()
    {
        if (guiSkin == null)
        {
            if(DEBUG)
            {
                guiSkin = (GUISkin)Resources.Load("Reload/DebugGuiSkin", typeof(GUISkin));
            }
            else
            {
                guiSkin = new GUISkin();
            }
        }
        
        return guiSkin;
    }
    
    /// <summary>
    /// Outside DEBUG the caption is blanked, so the button draws with the shared skin and no text
    /// yet still returns true when clicked.
    /// </summary>
    public static bool Button(Rect position, string text)
    {
        if(!DEBUG)
        {
            text = string.Empty;
        }
        GUI.skin = GetGUISkin();
        return GUI.Button(position, text);
    }

    /// <summary>
    /// Scales the size by scale when scaleToMin is true, else by maxScale, then treats x and y as
    /// the point named by align. MIDDLE_CENTER at 512,384 with size 100 by 50 and factor 2 gives
    /// rect 412,334,200,100; an align value not tested leaves x and y as the top-left corner. The
    /// drawn rect is returned for hit-testing.
    /// </summary>
    public static Rect DrawTexture(float x, float y, float _width, float _height, Texture image, bool scaleToMin, GenericAlign align)
    {
        float scale = scaleToMin ? GenericHud.scale : GenericHud.maxScale;
        float newX = x;
        float newY = y;
        float newWidth = _width * scale;
        float newHeight = _height * scale;

        if (align == GenericAlign.MIDDLE_CENTER)
        {
            newX -= (newWidth / 2);
            newY -= (newHeight / 2);
        }
        else if (align == GenericAlign.MIDDLE_LEFT)
        {
            newY -= (newHeight / 2);
        }
        else if (align == GenericAlign.TOP_CENTER)
        {
            newX -= (newWidth / 2);
        }
        else if (align == GenericAlign.TOP_RIGHT)
        {
            newX -= newWidth;
        }
        else if (align == GenericAlign.MIDDLE_RIGHT)
        {
            newX -= newWidth;
            newY -= (newHeight / 2);
        }
        else if (align == GenericAlign.BOTTON_LEFT)
        {
            newY -= (newHeight);
        }
        else if (align == GenericAlign.BOTTON_RIGHT)
        {
            newX -= (newWidth);
            newY -= (newHeight);
        }
        else if (align == GenericAlign.BOTTON_CENTER)
        {
            newX -= (newWidth / 2);
            newY -= (newHeight);
        }

        Rect rect = new Rect(newX, newY, newWidth, newHeight);

        GUI.skin = GetGUISkin();
        GUI.DrawTexture(rect, image);
        return rect;
    }
    
    /// <summary>
    /// Same sizing and anchoring as DrawTexture without drawing; alignment changes in either method
    /// must be copied to the other to keep them matching.
    /// </summary>
    public static Rect GetDrawTextureRect(float x, float y, float _width, float _height, Texture image, bool scaleToMin, GenericAlign align)
    {
        float scale = scaleToMin ? GenericHud.scale : GenericHud.maxScale;
        float newX = x;
        float newY = y;
        float newWidth = _width * scale;
        float newHeight = _height * scale;

        if (align == GenericAlign.MIDDLE_CENTER)
        {
            newX -= (newWidth / 2);
            newY -= (newHeight / 2);
        }
        else if (align == GenericAlign.MIDDLE_LEFT)
        {
            newY -= (newHeight / 2);
        }
        else if (align == GenericAlign.TOP_CENTER)
        {
            newX -= (newWidth / 2);
        }
        else if (align == GenericAlign.TOP_RIGHT)
        {
            newX -= newWidth;
        }
        else if (align == GenericAlign.MIDDLE_RIGHT)
        {
            newX -= newWidth;
            newY -= (newHeight / 2);
        }
        else if (align == GenericAlign.BOTTON_LEFT)
        {
            newY -= (newHeight);
        }
        else if (align == GenericAlign.BOTTON_RIGHT)
        {
            newX -= (newWidth);
            newY -= (newHeight);
        }
        else if (align == GenericAlign.BOTTON_CENTER)
        {
            newX -= (newWidth / 2);
            newY -= (newHeight);
        }

        Rect rect = new Rect(newX, newY, newWidth, newHeight);

        return rect;
    }
}
