/*
 * Collider component that republishes Unity's trigger and collision callbacks as events. Each
 * override first runs the base hook, then raises the matching event if anything is subscribed.
 * Every event passes this trigger along, so one handler can serve several triggers and still tell
 * them apart.
 */
using UnityEngine;


public class SimpleTrigger : UpdateableCollider
{
	public delegate void TriggerDelegate (Collider aCollider, SimpleTrigger aTrigger);
	public delegate void CollisionDelegate (Collision aCollision, SimpleTrigger aTrigger);
	
	/// <summary>
	/// Enter and exit fire when a contact begins or ends. Stay fires on each physics step while the
	/// contact lasts.
	/// </summary>
	public event TriggerDelegate onTriggerEnter;
	public event TriggerDelegate onTriggerExit;
	public event TriggerDelegate onTriggerStay;
	
	
	public event CollisionDelegate onCollisionEnter;
	public event CollisionDelegate onCollisionExit;
	public event CollisionDelegate onCollisionStay;
	
	protected override void VOnTriggerEnter (Collider aCollider)
	{
		base.VOnTriggerEnter (aCollider);
		
		// The null check skips the call when no handler is subscribed, because invoking an empty
		// event would throw.
		if(onTriggerEnter != null)
			onTriggerEnter(aCollider, this);	
	}
	
	protected override void VOnTriggerExit (Collider aCollider)
	{
		base.VOnTriggerExit (aCollider);
		
		if(onTriggerExit != null)
			onTriggerExit(aCollider, this);	
	}
	
	protected override void VOnTriggerStay (Collider aCollider)
	{
		base.VOnTriggerStay (aCollider);
		
		if(onTriggerStay != null)
			onTriggerStay(aCollider, this);	
	}
	
	protected override void VOnCollisionEnter (Collision aCollision)
	{
		base.VOnCollisionEnter (aCollision);
		
		if(onCollisionEnter != null)
			onCollisionEnter(aCollision, this);	
	}
	
	protected override void VOnCollisionStay (Collision aCollision)
	{
		base.VOnCollisionStay (aCollision);
		
		if(onCollisionStay != null)
			onCollisionStay(aCollision, this);	
	}
	
	protected override void VOnCollisionExit (Collision aCollision)
	{
		base.VOnCollisionExit (aCollision);
		
		if(onCollisionExit != null)
			onCollisionExit(aCollision, this);	
	}
}
