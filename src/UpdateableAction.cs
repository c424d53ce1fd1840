/*
 * Base for actions run by an ActionsController. mController must be assigned before
 * RemoveActionFromController runs. RemoveActionCopies reports no copy by default.
 */
using UnityEngine;


public class UpdateableAction : UpdateableObject
{
		public ActionsController mController;

		protected virtual void RemoveActionFromController ()
		{
				mController.RemoveAction (this);
		}
		
		
		
	public virtual bool RemoveActionCopies(UpdateableAction aAction)
	{
		return false;
	}
}
