/*
 * Exposes a size, an anchor point and a colour as read-only properties.
 */
using UnityEngine;

public interface IGeneratable {
		
	Vector3 bounds {get;}
	Vector3 anchor {get;}
	Color 	color {get;}

}
