using UnityEngine;

/// <summary>
/// GUIText object color instance modification.
/// </summary>
/// <remarks>NOTE: the node must have its own GUIText material set. Node just set the value MeshRenderer script doesn.t do all things</remarks>
public class GuiTextColor : MonoBehaviour {

	public Color textColor	= Color.white;

	// Use this for initialization
	void Start () {
		SetTextColor(textColor);
	}

	
	/// <summary>
	/// Changes the GUIText material's colour, so every text sharing that material changes too.
	/// </summary>
	public void SetTextColor(Color c) {
	
		GetComponent<GUIText>().material.color = c;
	}

}
