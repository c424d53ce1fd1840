using UnityEngine;

/**
 * Plugin handler for native things.
 *
 */
public class AudioOverridePlugin {
	
	/// <summary>
	/// Overrides the device mute; does nothing on this platform.
	/// </summary>
	private static void	_OverrideMute() {
	}

	/// <summary>
	/// Gets the device volume; always full volume on this platform.
	/// </summary>
	private static float	_GetDeviceVolume() {
		// A constant 1.0 means callers always treat the device volume as full.
		return 1.0f;
	}
	
	
	/// <summary>
	/// Public entry point that forwards to the platform method, which does nothing here.
	/// </summary>
	public static void OverrideMute() {
		_OverrideMute();
	}
	

	public	static float GetDeviceVolume() {
		return _GetDeviceVolume();
	}

}
