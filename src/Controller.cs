/*
 * Root controller for the scene. On Start it creates the UI, actions and state controllers as
 * ScriptableObject instances and takes the sound controller from its own GameObject. It then
 * registers the three created controllers with the inherited stack and loop. It also turns Unity's
 * application pause and focus callbacks into overridable hooks.
 */
using UnityEngine;

public class Controller : StackController
{

		protected ActionsController mActionsController;
		protected StateController mStateController;
		protected SoundController mSoundController;
		protected UIController mScreenController;
		
		public ActionsController actionsController
		{
				get { return mActionsController;}	
		}
		
		public StateController stateController
		{
				get { return mStateController;}	
		}
		
		public SoundController soundController
		{
				get { return mSoundController;}	
		}
		
		public UIController screenController
		{
				get { return mScreenController;}	
		}	


    
      protected override void OnStart ()
      {
              mActionsController  = ScriptableObject.CreateInstance<ActionsController> ();
              mStateController  = ScriptableObject.CreateInstance<StateController> ();
              // Unlike the others, the sound controller must already be attached to this
              // GameObject. Otherwise GetComponent yields null.
              mSoundController  = GetComponent<SoundController> ();
              mScreenController = ScriptableObject.CreateInstance<UIController> ();
                
              // This publishes the actions controller globally, so TimerAction.Create can queue
              // actions without a reference to this component.
              ActionsController.INSTANCE = mActionsController;
        
              AddToStack(mScreenController);
              AddToLoop(mScreenController);
              
              AddToStack(mActionsController);
              AddToLoop(mActionsController);
              
              AddToStack(mStateController);
              AddToLoop(mStateController);
      }

		void OnApplicationPause ()
		{
				OnPausedExternally ();
		}
	
		void OnApplicationFocus (bool aBool)
		{
				OnApplicationFocusExternally (aBool);
		}
	
		protected virtual void OnApplicationFocusExternally (bool aBool)
		{
		}
	
		protected virtual void OnPausedExternally ()
		{
		}
		
		
}
