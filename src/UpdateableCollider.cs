/*
 * Component that forwards each of Unity's six collision and trigger callbacks to a protected
 * virtual hook with the same argument. The hooks here do nothing, so subclasses override only the
 * ones they need.
 */
using UnityEngine;


public class UpdateableCollider : UpdateableBehaviour
{
	/// <summary>
	/// Unity finds these message methods by name, so these private wrappers give subclasses a
	/// virtual method to override.
	/// </summary>
	void OnCollisionEnter (Collision aCollision)
	{
		VOnCollisionEnter (aCollision);
	}
	
	void OnCollisionExit (Collision aCollision)
	{
		VOnCollisionExit (aCollision);
	}
	
	void OnCollisionStay (Collision aCollision)
	{
		VOnCollisionStay (aCollision);
	}
	
	void OnTriggerExit (Collider aCollider)
	{
		VOnTriggerExit (aCollider);
	}
	
	void OnTriggerEnter (Collider aCollider)
	{
		VOnTriggerEnter (aCollider);
	}
	
	void OnTriggerStay (Collider aCollider)
	{
		VOnTriggerStay (aCollider);
	}
	
	protected virtual void VOnCollisionEnter (Collision aCollision)
	{
	}
	protected virtual void VOnCollisionStay (Collision aCollision)
	{
	}
	protected virtual void VOnCollisionExit (Collision aCollision)
	{
	}
	protected virtual void VOnTriggerExit (Collider aCollider)
	{
	}
	protected virtual void VOnTriggerEnter (Collider aCollider)
	{
	}
	protected virtual void VOnTriggerStay (Collider aCollider)
	{
	}
}
