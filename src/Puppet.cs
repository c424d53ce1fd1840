/*
 * Animated character whose behaviour runs through a PuppetState held in its own StateController.
 * ChangeState moves the completion handler from the old state to the new one and passes the state
 * to the controller. Each step, Execute calls OnUpdatePosition and then advances the controller by
 * an amount scaled by animationSpeed. Commands either reset to idle, go straight to a state that
 * cannot be overridden, or reach the OnPuppetCommand hook. When a state completes, the puppet
 * returns to idle and replays the last command, so a repeated command restarts its state.
 */
using UnityEngine;


public class Puppet:UpdateableBehaviour{

	public delegate void PuppetDelegate(Puppet aPuppet);
	public event PuppetDelegate onStateComplete;
	public event PuppetDelegate onStateStart;

	protected PuppetState mIdleState;
	protected StateController mStateController;
	protected PuppetState mCurrentState;
	protected float mStateSteps;
	protected int mDirection;
	protected string mLastCommand;
	protected float mAnimationSpeed = 1;

	//properties

	public int direction
	{
		get{return mDirection;}
	}

    public PuppetState currentState
    {
        get { return mCurrentState; }
    }

	public float animationSpeed
	{
		get{return mAnimationSpeed;}
		// A new speed is applied at once to the Animation entry named by the current state, as
		// well as being stored for later steps.
		set{mAnimationSpeed = value;
		if(mCurrentState)
			GetComponent<Animation>()[mCurrentState.stateAnimationName].speed = mAnimationSpeed;
		}
	}

	public float stateStep
	{

		get{return mStateSteps;}
	}

	protected override void OnAwake() {

		// The StateController is created here, so ChangeState and Execute rely on OnAwake having
		// run.
		mStateController = ScriptableObject.CreateInstance<StateController> ();

	}


	public override void Execute(int aStep) {
		OnUpdatePosition ();
		OnUpdateStateController ();
	} 

	public virtual void ChangeState(PuppetState newState)
	{
		mStateSteps = 0;

		if(mCurrentState != null)
		{
			// The handler is unhooked from the old state so that it can no longer complete this
			// puppet after being replaced.
			mCurrentState.onPuppetStateComplete -= OnStateComplete;
		}

		mCurrentState = newState;

		if(mCurrentState != null)
		{
			mCurrentState.onPuppetStateComplete += OnStateComplete;
		}

		mStateController.ChangeState (mCurrentState);


		if (onStateStart != null)
		{
			onStateStart (this);
		}
	}

	public virtual void Command(string aCommand)
	{
		mLastCommand = aCommand;


		// A reset clears the stored command, so the idle state is not followed by a replay of the
		// reset.
		if (aCommand == PuppetCommands.COMMAND_RESETSTATE)
		{
			mLastCommand = PuppetCommands.COMMAND_BLANK;
			ChangeState (mIdleState);
			return;
		}

		// A state that cannot be overridden receives the command itself, and OnPuppetCommand is
		// skipped.
		if (mCurrentState && ! mCurrentState.overridable)
		{
			mCurrentState.Command(aCommand);
			return;
		}


		OnPuppetCommand (aCommand);



	}

    

    public virtual void Animate(string aAnimationName, float aCrossFadeTime)
    {
        GetComponent<Animation>().CrossFade(aAnimationName, aCrossFadeTime);
    }

	public virtual void Rewind()
	{
		GetComponent<Animation>().Rewind();
	}

	protected virtual void OnUpdatePosition()
	{
	}

	protected virtual void OnUpdateStateController()
	{

		// The step count grows by the speed: at 0.5 it goes 0.5, 1, 1.5, so the floored value
		// reaches 1 only on the second step.
		mStateSteps += mAnimationSpeed;
		mStateController.Execute (Mathf.FloorToInt (mStateSteps));

	}

	protected virtual void OnStateComplete(PuppetState aState)
	{
		aState.onPuppetStateComplete -= OnStateComplete;

		if (onStateComplete != null)
		{
			onStateComplete (this);
		}

		// Going to idle first and then replaying mLastCommand lets a command that is still current
		// choose the next state through OnPuppetCommand.
		OnResetIdleState ();
		Command (mLastCommand);

	}

	protected virtual void OnResetIdleState()
	{
		ChangeState (mIdleState);
	}

    

	protected virtual void OnPuppetCommand(string aCommand)
	{
	}

	
}
