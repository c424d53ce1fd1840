/*
 * MonoBehaviour base that passes Unity's Awake and Start on to the overridable OnAwake and
 * OnStart, and calls DestroyObject whenever the component is disabled.
 */
using System.Collections;
using UnityEngine;

public class BaseBehaviour : MonoBehaviour, IDestroyable
{

		void Start ()
		{
				OnStart ();
		}
		
		void Awake ()
		{
				OnAwake ();
		}

		public virtual void Constructor (Hashtable aObject)
		{
				

		}

		void OnDisable ()
		{
				DestroyObject ();
		}

		protected virtual void OnAwake ()
		{
		}

		protected virtual void OnStart ()
		{
		}

		public virtual void DestroyObject ()
		{
		}
}
