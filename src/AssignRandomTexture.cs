using UnityEngine;

/**
 * Sets a constructed material mainTexture to one of a random texture pass as array
 *
 */
public class AssignRandomTexture : MonoBehaviour {
	
	/**
	 *  Array of randomly selectable textures.
	 */
	public Texture2D[] textures;

	/**
	 * Components initialization.
	 *
	 * Unity method.
	 *
	 */
	void Awake() {
		// Random.Range with int arguments excludes the upper bound, so the index runs from 0 to
		// Length - 1. The array must not be empty.
		GetComponent<Renderer>().material.SetTexture("_MainTex", textures[Random.Range(0, textures.Length)]);
	}

}
