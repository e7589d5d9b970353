/*
 * UIButton subclass adding one public buttonFunctionDelegate field, function.
 */
using UnityEngine;

public class ButtonExtension : UIButton
{
    public buttonFunctionDelegate function;
}
