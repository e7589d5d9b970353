/*
 * Each frame turns elapsed time into a fractional position within the materials array: Time.time /
 * changeInterval, modulo the count. At 1.0 s, with interval 0.33 and 3 materials, that gives about
 * 3.03 % 3 ≈ 0.03.
 */
using UnityEngine;
public class colorAlpha : MonoBehaviour {
	public float changeInterval = 0.33f;
	public Material[] materials;
	private float index;
	private float sharedMaterial;
	void Update() {
		// Returning on an empty array keeps the modulo from dividing by zero, which would give
		// NaN.
		if (materials.Length == 0) return;
		index  = Time.time / changeInterval;
		index = index % materials.Length;
	}
}
