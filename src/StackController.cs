/*
 * Runs two lists of IUpdateable objects. The "stack" list gets Execute on each fixed update with a
 * step counter that only advances while not paused. The "loop" list gets OnUpdate and OnLateUpdate
 * each frame. Adding to either list ignores duplicates. The add and remove events are static, so
 * they are shared by every StackController.
 */
using UnityEngine;
using System.Collections.Generic;

public class StackController:BehaviourController
{

    public delegate void OnStackEdit(IUpdateable aStackItem);
    public static event OnStackEdit onAddedToStack;
    public static event OnStackEdit onRemovedFromStack;

    protected List<IUpdateable> mUpdateables;
    protected List<IUpdateable> mFixedUpdateables;

    /// <summary>
    /// Counts fixed updates run while not paused; it is passed to Execute before being incremented,
    /// so the first step is 0.
    /// </summary>
    protected int mSteps ;

    protected override void OnAwake()
    {
        mFixedUpdateables = new List<IUpdateable>();
        mUpdateables = new List<IUpdateable>();

    }
	public override void OnFixedUpdate()
    {
	
		if(!mPaused){
        Execute(mSteps);
        mSteps ++;
			}
    }

    public override void OnUpdate()
    {
      // Items are visited in the order they were added; the count is read on each pass.
      for(int i =0; i <mUpdateables.Count; i++)
        {
            mUpdateables[i].OnUpdate();
        }
    }


    public override void OnLateUpdate()
    {
        for (int i = 0; i < mUpdateables.Count; i++)
        {
            mUpdateables[i].OnLateUpdate();
        }
    }

    public override void Execute(int aStep)
    {
        for(int i =0; i<mFixedUpdateables.Count; i++)
        {
            mFixedUpdateables[i].Execute(aStep); 
        }
    }

    /// <summary>
    /// An item that is already present is not added again, but onAddedToStack is still raised.
    /// </summary>
    public virtual void AddToStack(IUpdateable aUpdateable)
    {
        if (!mFixedUpdateables.Contains(aUpdateable))
            mFixedUpdateables.Add(aUpdateable);

        if(onAddedToStack != null)
        {
            onAddedToStack(aUpdateable);
        }
    }

   public virtual void RemoveFromStack(IUpdateable aUpdateable)
    {
        // Removing an item that is not listed only raises the event.
        mFixedUpdateables.Remove(aUpdateable);

        if(onRemovedFromStack != null)
        {
            onRemovedFromStack(aUpdateable);
        }
    }

    public virtual void AddToLoop(IUpdateable aUpdateable)
    {
        if(!mUpdateables.Contains(aUpdateable))
        mUpdateables.Add(aUpdateable);
    }

    public virtual void RemoveFromLoop(IUpdateable aUpdateable)
    {
        mUpdateables.Remove(aUpdateable);
    }

    public override void DestroyObject()
    {
        // Both lists are replaced with empty ones, dropping every registered item without any
        // calls to it.
        mFixedUpdateables = new List<IUpdateable>();
        mUpdateables = new List<IUpdateable>();
    }

}
