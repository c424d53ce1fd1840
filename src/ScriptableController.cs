/*
 * ScriptableObject counterpart of BehaviourController that only stores pause and logging flags for
 * subclasses to read.
 */
using UnityEngine;
using com.fu;

public class ScriptableController : UpdateableObject, ILogger, IPausable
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
}
