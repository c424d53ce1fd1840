/*
 * ScriptableObject base that passes Unity's OnEnable and OnDisable on to the overridable OnEnabled
 * and OnDisabled hooks. Constructor and DestroyObject do nothing by default.
 */
using System.Collections;
using UnityEngine;


public class BaseScriptable : ScriptableObject, IDestroyable
{

		void OnDisable ()
		{
				OnDisabled ();
		}

		void OnEnable ()
		{
				OnEnabled ();
		}

		public virtual void Constructor (Hashtable aObject)
		{
				

		}

		protected virtual void OnEnabled ()
		{
		}

		protected virtual void OnDisabled ()
		{
		}

		public virtual void DestroyObject ()
		{
		}
}
