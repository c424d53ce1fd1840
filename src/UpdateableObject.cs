/*
 * Declares the IUpdateableObject interface and the ScriptableObject version of IUpdateable. Its
 * Enter and Exit raise onEnter and onExit with the object itself, and its update hooks are empty.
 */
using UnityEngine;


public interface IUpdateableObject : IDestroyable
{
	void OnEnter ();
	void Execute (int aStep);
	void OnUpdate ();
	void OnLateUpdate();
	void OnExit ();
}

public class UpdateableObject : BaseScriptable, IUpdateable
{
	
	public delegate void UpdateableEvent (IUpdateable uo);
	public event UpdateableEvent onEnter;
	public event UpdateableEvent onExit;
	
	public virtual void Enter ()
	{
		if (onEnter != null) {
			onEnter (this);
		}
	}
	
	public virtual void Exit ()
	{
		if (onExit != null) {
			onExit (this);
		}
	}

	public virtual void Execute (int aStep)
	{
	}
	
	public virtual void OnUpdate ()
	{
	}
	
	public virtual void OnLateUpdate()
	{
	}
}
