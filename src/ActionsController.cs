/*
 * Holds a list of UpdateableAction objects and drives them each step. AddAction links an action to
 * this controller, adds it and raises onActionAdded before calling Enter. It can first remove
 * existing actions that report themselves as copies of the new one. RemoveAction calls Exit before
 * taking the action out and raising onActionRemoved. Execute walks the list from the back and does
 * nothing while paused or empty.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

public class ActionsController : ScriptableController
{
    public static ActionsController INSTANCE;

    public delegate void OnAction(UpdateableAction action);
    public event OnAction onActionAdded;
    public event OnAction onActionRemoved;

    protected List<UpdateableAction> mActions;
    protected List<UpdateableAction> mActionsToRemove;

    /// <summary>
    /// Both lists are created here, so AddAction or Execute called before the controller is enabled
    /// would find them null.
    /// </summary>
    protected override void OnEnabled()
    {
        mActions = new List<UpdateableAction>();
        mActionsToRemove = new List<UpdateableAction>();
    }

    public List<UpdateableAction> actions
    {
        get { return mActions; }
    }



    public virtual UpdateableAction AddAction(UpdateableAction aAction)
    {
        return AddAction(aAction, false);
    }

    /// <summary>
    /// With aRemoveCopies, each existing action decides through RemoveActionCopies whether the new
    /// one replaces it. The loop runs from the back, so removing an entry never shifts one that is
    /// still to be checked.
    /// </summary>
    public virtual UpdateableAction AddAction(UpdateableAction aAction, bool aRemoveCopies)
    {
        //removes matching actions to blend them together.
     if(aRemoveCopies)
        {
            int count = mActions.Count - 1;

            for (int i = count; i >= 0; i--)
            {
                UpdateableAction action = mActions[i];

                if(action.RemoveActionCopies(aAction))
                {
                    RemoveAction(action);
                }

            }
        }




        // The controller is set and the action is listed before Enter runs, so Enter can already
        // reach its controller and be found in actions.
        aAction.mController = this;
        mActions.Add(aAction);

        if (onActionAdded != null)
        {
            onActionAdded(aAction);
        }

        aAction.Enter();

        return aAction;
    }

    public virtual void RemoveAction(UpdateableAction aAction)
    {
        // Exit runs while the action is still in the list; listeners to onActionRemoved then see
        // it already gone.
        aAction.Exit();

        mActions.Remove(aAction);

        if (onActionRemoved != null)
        {
            onActionRemoved(aAction);
        }
    }

    public virtual void RemoveAllActions()
    {
        int count = mActions.Count-1;


        for (int i = count; i >= 0; i--)
        {
            // Each action gets its Exit call and removal event before the list is replaced.
            RemoveAction(mActions[i]);
        }
        mActions = new List<UpdateableAction>();
    }

    public override void Execute(int aStep)
    {
        int count = mActions.Count - 1;


        if (count == -1 || mPaused)
            return;




        // The loop runs from the back, so an action that removes itself during Execute does not
        // cause the next one to be skipped.
        for (int i = count; i >= 0; i--)
        {
            mActions[i].Execute(aStep);
        }

    }

    public override void DestroyObject()
    {
        mActions = new List<UpdateableAction>();
        mActionsToRemove = new List<UpdateableAction>();
    }


}
