/*
 * Adds a public buttonFunctionDelegate field to UIStateToggleBtn.
 */
using UnityEngine;

public class ToggleExtension : UIStateToggleBtn {
	public buttonFunctionDelegate function;
}
