using UnityEngine;

/// <summary>
/// Implementers clear their lists before the object is destroyed.
/// </summary>
public interface IDestroyable {
	
	/**
	 * Implement this for clearing lists and building a clean destroy.
	 */
	void DestroyObject();
}
