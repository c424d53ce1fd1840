using UnityEngine;



/// <summary>
/// Tracks one finger from its first touch to its release for SwipeDetector. It keeps the starting
/// Touch and the latest one, whose difference gives totalDistance. It also keeps a frame counter
/// that the detector raises and a count of frames in which the finger moved. The detector sets
/// position each frame and finalAction when the touch ends.
/// </summary>
public class SwipeTouch
{
    public const string ACTION_SWIPELEFT = "swipeLeft";
    public const string ACTION_SWIPERIGHT="swipeRight";
    public const string ACTION_SWIPEUP="swipeUp";
    public const string ACTION_SWIPEDOWN="swipeDown";
    public const string ACTION_TAP="tap";
    public const string ACTION_SWIPERELEASEOUTSIDE = "releaseOutside";

    protected SwipeDetector mDetector;
    protected Touch mStartingTouch;
    protected Touch mLastTouch;
    protected int mFingerId;
    /// <summary>
    /// mStartTime is set to 0 in the constructor and is not read in the code shown.
    /// </summary>
    protected int mStartTime;
    protected int mEndTime;

    protected int mTimeWhileMoving;

    protected Vector2 mPosition; //contains the latest position of the touch.

    protected string mFinalAction;

    public SwipeTouch(Touch aStartingTouch, SwipeDetector aDetector)
    {
        mStartingTouch = aStartingTouch;
        mLastTouch = aStartingTouch;
        mDetector = aDetector;
        mFingerId = aStartingTouch.fingerId;

        mStartTime = 0;
        mEndTime = 0;
        mTimeWhileMoving = 0;
        
    }


    public SwipeDetector detector
    {
     get { return mDetector;}
    
    }

    /// <summary>
    /// totalTime reads and writes mEndTime; the detector adds one per update, so it counts the
    /// frames the touch has been tracked.
    /// </summary>
    public int totalTime
	{
    get{return mEndTime;}
        set { mEndTime = value; }
	}


    /// <summary>
    /// Counts frames with the Moved phase; the detector never sets it, only OnMoved raises it.
    /// </summary>
    public int movementTime
    {
        get { return mTimeWhileMoving; }
        set { mTimeWhileMoving = value; }
    }

    public int fingerId
    {
        get { return mFingerId; }
    }
    public string finalAction
    {
     get { return mFinalAction; }
     set { mFinalAction = value; }
    }



    public Vector2 totalDistance
    {
        // Start minus latest, so the signs are opposite to the finger's travel: a drag 50 pixels
        // to the right gives x = -50.
        get {return mStartingTouch.position - mLastTouch.position;}
    }

    /// <summary>
    /// Set by the detector from each frame's touch, separately from mLastTouch, which only changes
    /// in the On methods.
    /// </summary>
    public Vector2 position
    {
     get { return mPosition; }
        set { mPosition = value;}
    }

    public void OnMoved(Touch aNewTouch)
    {
        mTimeWhileMoving++;
        mLastTouch = aNewTouch;
    }

    /// <summary>
    /// A stationary frame still replaces the last touch, so totalDistance uses that frame's
    /// position.
    /// </summary>
    public void OnStationary(Touch aStationaryTouch)
    {
        mLastTouch = aStationaryTouch;
    }

    public void OnEnded(Touch aEndTouch)
    {
        mLastTouch = aEndTouch;
    }

}
