using UnityEngine;

/// <summary>
/// Lifecycle-wise pausable objects
/// </summary>
public interface IPausable {
	/// <summary>
	/// True pauses and false resumes. Paused reports the current state.
	/// </summary>
	void Pause(bool aBool);

	bool Paused { get; }
}
