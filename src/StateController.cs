/*
 * Holds one current IUpdateable state and forwards updates to it. ChangeState exits the old state,
 * raises onStateChange, then enters the new state and resets the step count. Execute passes this
 * count rather than its own argument.
 */
using UnityEngine;

public class StateController:ScriptableController
{


    public delegate void StateChanged(IUpdateable aNewState);

    public event StateChanged onStateChange  ;



    public IUpdateable state;
    protected int mStateStepTime;

    


    /// <summary>
    /// The aStep argument is not used; the state receives the number of Execute calls since the
    /// last ChangeState. The counter still grows while paused or with no state, so a pause leaves a
    /// gap in the steps the state sees.
    /// </summary>
    public override void Execute(int aStep)
    {
        if (state!= null && !mPaused)
        {
            state.Execute(mStateStepTime);
        }

        mStateStepTime++;
    }

    public override void OnUpdate()
    {
        if (state != null && !mPaused)
        {
            state.OnUpdate();
        }
    }

    public virtual void ChangeState(IUpdateable aState)
    {
        if(state != null)
        {
            state.Exit();
        }

        // Listeners are told of the new state after the old one has exited but before it is
        // assigned and entered.
        if(onStateChange != null)
        {
            onStateChange(aState);
        }

        state = aState;

        if(state != null)
        {
            state.Enter();
        }

        // The count is reset after Enter, so the next Execute gives the new state step 0.
        mStateStepTime = 0;
    }

    public override void Exit()
    {
        if(state!=null)
        {
            state.Exit();
        }

        base.Exit();
    }
}
