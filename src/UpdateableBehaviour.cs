/*
 * Component form of IUpdateable. Enter and Exit raise onEnter and onExit with the object itself,
 * while Execute, OnUpdate, OnLateUpdate and LateExecute are empty hooks for subclasses.
 */
using UnityEngine;


public class UpdateableBehaviour : BaseBehaviour, IUpdateable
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

	public virtual void LateExecute (int aStep)
	{
	}
}
