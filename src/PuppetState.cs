/*
 * One animated state of a Puppet, built from a hashtable. Its length is measured from the named
 * animation clip. Enter restarts the frame count and crossfades to that animation. Execute takes
 * the step count supplied by the StateController. Once the count reaches the length, a non-looping
 * state raises onPuppetStateComplete.
 */
using UnityEngine;
using System.Collections;

public class PuppetState:UpdateableState{

	public delegate void PuppetStateComplete(PuppetState aState);
	public event PuppetStateComplete onPuppetStateComplete ;

	protected Puppet mPuppet;
	protected int mStateType;
	protected string mStateAnimationName;

	protected int mCurrentFrame;
	protected int mStateAnimationLength;

	protected bool mOverrideable;
	protected bool mLooping;
    protected int mTrim;
    protected float mCrossFadeTime = 0.1f;

	public virtual int stateType
	{
		get{ return mStateType;}
	}

	public virtual string stateAnimationName
	{
		get{return mStateAnimationName;}
		set{mStateAnimationName = value;}
	}

    public int currentFrame
    {
        get { return mCurrentFrame;}
    }

	public virtual int stateAnimationLength
	{
		get{
			return mStateAnimationLength;
		}
	}

	public virtual bool overridable
	{
		get
		{
			return mOverrideable;
		}
	}

	public virtual bool looping
	{
		get
		{
			return mLooping;
		}
	}
	/// <summary>
	/// "looping", "stateType", "stateAnimationName", "overridable" and "puppet" are cast without
	/// checks and must be present with those types; "crossFadeTime" and "trim" are optional.
	/// </summary>
	public override void Constructor(System.Collections.Hashtable aObject) {

	mLooping = (bool)aObject["looping"];
	mStateType = (int)aObject["stateType"];
	mStateAnimationName = (string)aObject["stateAnimationName"];

        if (aObject.ContainsKey("crossFadeTime"))
        {
            mCrossFadeTime = (float)aObject["crossFadeTime"];
        }

        if(aObject.ContainsKey("trim"))
        {
            mTrim = (int)aObject["trim"];
        }
        else
        {
            // Without a "trim" key, 12 is subtracted from the length.
            mTrim = 12;
        }


	mOverrideable = (bool)aObject["overridable"];

	mPuppet = (Puppet)aObject["puppet"];

	// The length is computed last because it needs the puppet, the animation name and the trim set
	// above.
	GenerateStateLength ();

	}

	public virtual void GenerateStateLength()
	{
		mStateAnimationLength = GetAnimationLength(mStateAnimationName);
	}

    public virtual int GetAnimationLength(string aAnimation)
    {
        // The clip length in seconds is multiplied by 60 and truncated, then the trim is taken
        // off: a 1.5 s clip with trim 12 gives 90 - 12 = 78 steps.
        return (int)(mPuppet.GetComponent<Animation>()[aAnimation].length * 60) - mTrim;
    }

	public virtual void Command(string aCommand)
	{}

	public override void Enter()
	{
	mCurrentFrame = 0;

        mPuppet.Animate(mStateAnimationName, mCrossFadeTime);

		base.Enter ();
	}

	public virtual void StateComplete ()
	{
		if (onPuppetStateComplete != null)
		{
			onPuppetStateComplete (this);
		}
	}

	public override void Execute (int aStep)
	{

		// aStep comes from the StateController's own counter, which is reset to 0 on each state
		// change, so it counts steps since this state was entered.
		mCurrentFrame =  aStep;

		// Completion is raised on each step at or past the length until a handler changes state;
		// Puppet's handler unhooks itself and goes idle, so there it fires once.
		if (aStep >= stateAnimationLength && ! looping)
		{
			StateComplete ();
		}
	}

	public virtual void OnLateUpdate(int aStep)
	{

	}







	





}
