/*
 * Component that turns Unity's mouse callbacks on its collider into overridable input hooks and
 * tracks a simple touch state. Hovering sets Over, while pressing, dragging and releasing set
 * Down, Drag and None. The down and up hooks also raise onInputDown and onInputUp.
 */
using UnityEngine;


public class TouchableBehaviuor : UpdateableBehaviour
{
	public enum TouchState
	{
		None,
		Over,
		Down,
		Drag,
	}
	
	public delegate void TouchableDelegate (TouchableBehaviuor aTouchable);
	public event TouchableDelegate onInputDown;
	public event TouchableDelegate onInputUp;
	
	protected TouchState mTouchState;
	
	public TouchState touchState
	{
		get{ return mTouchState;}
	}
	
	public void OnMouseEnter ()
	{
		OnInputEnter ();
	}
	
	public void OnMouseOver ()
	{
		mTouchState = TouchState.Over;
		OnInputOver ();
	}
	
	public void OnMouseExit ()
	{
		// Exiting does not reset the state, so it keeps the last value set, usually Over.
		OnInputExit ();
	}
	
	public void OnMouseDown ()
	{
		mTouchState = TouchState.Down;
		OnInputDown ();
	}
	
	public void OnMouseDrag ()
	{
		mTouchState = TouchState.Drag;
		OnInputDrag ();
	}
	
	public void OnMouseUp ()
	{
		mTouchState = TouchState.None;
		OnInputUp ();
	}

	/// <summary>
	/// Unity calls this only when the release happens over the same collider that was pressed.
	/// </summary>
	void OnMouseUpAsButton ()
	{
		OnInputUpAsButton ();
	}
	
	protected virtual void OnInputEnter ()
	{
	}
	
	protected virtual void OnInputOver ()
	{
	}
	
	protected virtual void OnInputExit ()
	{
	}
	
	protected virtual void OnInputDown ()
	{
		
		if (onInputDown != null) {
			onInputDown (this);
		}
	}
	
	protected virtual void OnInputDrag ()
	{
	}
	
	protected virtual void OnInputUp ()
	{
		if (onInputUp != null) {
			onInputUp (this);
		}
	}
	
	protected virtual void OnInputUpAsButton ()
	{
	}
	
}
