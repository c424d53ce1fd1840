/*
 * Action that counts a number shown on a GUIText up from a start value to an end value. Setup
 * stores the text, range and step, and optionally a callback target and an audio clip. Enter
 * writes the start value, and each Execute adds the step and plays the clip while still counting.
 * On reaching the end it clamps the value, calls the callback method by name through Invoke, and
 * removes itself from its controller.
 */
using UnityEngine;

public class CountUpNumberAction : UpdateableAction
{
	protected GUIText		mGuiText;
	protected int 			mAdditionAmount;
	
	protected int 			mNumberToStartFrom;
	protected int 			mNumberToEndAt;
	protected int 			mCurrentNumber;
	
	protected MonoBehaviour mCallbackMb;
	protected string		mCallbackFunction;
	
	protected AudioClip		mAudioClip;
	protected AudioSource   mAudioSource;
	
	public GUIText typingGuiText
	{
		get { return mGuiText;}
	}
	
	public virtual void Setup(GUIText aGuiText, int aNumberToStartFrom, int aNumberToEndAt, int aAdditionAmount)
	{
		mGuiText = aGuiText;
		
		mNumberToStartFrom = aNumberToStartFrom;
		mNumberToEndAt = aNumberToEndAt;
		mAdditionAmount = aAdditionAmount;
		
		mCurrentNumber = mNumberToStartFrom;
		
	}	
	
	public virtual void Setup(GUIText aGuiText, int aNumberToStartFrom, int aNumberToEndAt, int aAdditionAmount, MonoBehaviour aCallbackMb, string aCallbackFunction)
	{
		Setup(aGuiText, aNumberToStartFrom, aNumberToEndAt, aAdditionAmount);
		
		mCallbackMb = aCallbackMb;
		mCallbackFunction = aCallbackFunction;
		
		mCurrentNumber = mNumberToStartFrom;
	}
	
	public virtual void Setup(GUIText aGuiText, int aNumberToStartFrom, int aNumberToEndAt, int aAdditionAmount, AudioSource aAudioSource, AudioClip aAudioClip, MonoBehaviour aCallbackMb, string aCallbackFunction)
	{
		Setup(aGuiText, aNumberToStartFrom, aNumberToEndAt, aAdditionAmount);
		
		mCallbackMb = aCallbackMb;
		mCallbackFunction = aCallbackFunction;
		
		mCurrentNumber = mNumberToStartFrom;
		
		mAudioSource = aAudioSource;
		mAudioClip = aAudioClip;
	}
		
	public override void Enter ()
	{
		base.Enter ();
		
		mGuiText.text = mCurrentNumber.ToString();
	}
	
	public override void Execute (int aStep)
	{
		// For example, start 0, end 10 and step 3 show 3, 6 and 9, then 12 is clamped to 10 on the
		// fourth call.
		mCurrentNumber += mAdditionAmount;
			
		if(mCurrentNumber >= mNumberToEndAt)
		{
			mCurrentNumber = mNumberToEndAt;
			mGuiText.text = mCurrentNumber.ToString();
			
			// The callback is optional. With no target set, the action simply finishes.
			if(mCallbackMb)
			{
				mCallbackMb.Invoke(mCallbackFunction, 0);
			}
			
			mController.RemoveAction(this);
		}
		else 
		{
			// The clip restarts only after the previous playback has ended, so it is not
			// retriggered on every step.
			if(mAudioSource && !mAudioSource.isPlaying)
			{
				mAudioSource.clip = mAudioClip;
				mAudioSource.Play();
			}
			
			mGuiText.text = mCurrentNumber.ToString();
		}
	}
	
	public override bool RemoveActionCopies (UpdateableAction aAction)
	{
		// Another count-up on the same GUIText counts as a copy. In that case this one jumps its
		// text straight to its own end value and reports true.
		if(aAction as CountUpNumberAction)
		{
			if((aAction as CountUpNumberAction).typingGuiText == mGuiText)
			{
				mGuiText.text = mNumberToEndAt.ToString();
				
				return true;
			}
			
			return false;
		}
		
		return false;
	}
}
