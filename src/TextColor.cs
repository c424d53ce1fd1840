using UnityEngine;

/// <summary>
/// TextMesh object color instance modification.
/// </summary>
/// <remarks>NOTE: the node must have its own TextMesh material set. Node just set the value</remarks>
public class TextColor : MonoBehaviour {

	public Color textColor	= Color.white;

	// Use this for initialization
	void Start () {
		SetTextColor(textColor);
	}

	
	public void SetTextColor(Color c) {
	
		// Requires a TextMesh and a Renderer on the same object.
		TextMesh textMesh = GetComponent<TextMesh>();
		// Setting Renderer.material gives this object its own material copy.
		textMesh.gameObject.GetComponent<Renderer>().material.color = c;
	}

}
