/*
 * Action that removes itself from its controller after a given number of Execute calls.
 */
using System.Collections;
using UnityEngine;



public class TimerAction : UpdateableAction
{
		protected int mCurrentTime;
		protected int mTotalTime;

		public override void Constructor (Hashtable aObject)
		{
				base.Constructor (aObject);

				mCurrentTime = 0;

				// The Hashtable must hold an int under "time". Unboxing throws if the key is
				// missing or holds another type.
				mTotalTime = (int)aObject ["time"];
		}

		public override void Execute (int aStep)
		{
				mCurrentTime++;
				

				// For example, a time of 3 removes the action on the third Execute, and a time of
				// 0 or less removes it on the first.
				if (mCurrentTime >= mTotalTime) {
						RemoveActionFromController();
				}
		}

		public static TimerAction Create (int aTime)
		{
				TimerAction timerAction = ScriptableObject.CreateInstance<TimerAction> ();
				timerAction.Constructor (new Hashtable () {
			{"time",aTime}
	});

				// This depends on ActionsController.INSTANCE, which Controller assigns in OnStart.
				ActionsController.INSTANCE.AddAction (timerAction);

				return timerAction;
		}

}
