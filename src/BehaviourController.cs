/*
 * Component base that routes Unity's Update, LateUpdate and FixedUpdate into overridable hooks. It
 * also stores pause and logging flags, which this class never reads beyond the Paused getter.
 */
using com.fu;
using UnityEngine;

public class BehaviourController : UpdateableBehaviour, ILogger, IPausable
{
	protected bool mPaused;
	
	protected bool mLog;
	
	public virtual void Pause (bool aBool)
	{
		mPaused = aBool;
	}

	public virtual bool Paused
	{
		get { return mPaused;}
	}

	public virtual void Log (bool aBool)
	{
		mLog = aBool;
	}
	
	void Update ()
	{
		OnUpdate ();
	}
	
	void LateUpdate()
	{
		OnLateUpdate();
	}
	
	void FixedUpdate()
	{
		OnFixedUpdate();
	}
	
	
	public virtual void OnFixedUpdate()
	{
		
	}
}
