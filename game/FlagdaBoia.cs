using UnityEngine;

/// <summary>
/// Holds only an Ocupado counter, starting at 0.
/// </summary>
public class FlagdaBoia : MonoBehaviour {
	public int Ocupado=0;

	// Use this for initialization
	void Start () {
	}
}
