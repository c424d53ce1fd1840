/*
 * Detects taps and swipes from touch input inside a screen rectangle and raises events for them.
 * OnUpdate starts a SwipeTouch for each touch that begins inside the rectangle, stored by finger
 * id, then updates every tracked touch. When a touch ends, it becomes a tap, a swipe in one of
 * four directions, or a release outside the rectangle, and its slot is cleared. If a tracked
 * finger is missing from the current input, all tracking is reset and onEditorError fires.
 */
using UnityEngine;
using System.Collections;


public class SwipeDetector:UpdateableObject
{

    public delegate void SwipeDelegate(SwipeTouch st);

    public event SwipeDelegate onLeftSwipe;
    public event SwipeDelegate onRightSwipe;
    public event SwipeDelegate onUpSwipe;
    public event SwipeDelegate onDownSwipe;

    public event SwipeDelegate onTap;
    public event SwipeDelegate onReleaseOutside;
    public event SwipeDelegate onPress;

    public event SwipeDelegate onAnySwipe;

    public event SwipeDelegate onEditorError;

    protected Rect mRect;
    /// <summary>
    /// Distance in screen pixels below which an ended touch counts as a tap rather than a swipe.
    /// </summary>
    protected float mMinimumDistanceForSwipe = 20;

    protected SwipeTouch[] mCurrentTouches; 

   


    public float minimumDistanceForSwipe
    {
        get { return mMinimumDistanceForSwipe; }
        set { mMinimumDistanceForSwipe = value; }

    }

   public Rect swipeRect
    {
     set 
        {
            // The rectangle is given with y measured down from the top and stored with y measured
            // up from the bottom, as touch positions are. On an 800-pixel-high screen, y 0 with
            // height 100 is stored as y 700, which is the top 100 pixels.
            mRect = new Rect(value.x, Screen.height - value.y - value.height, value.width, value.height);
        }

     get{return mRect;}

    }

    public override void Constructor(System.Collections.Hashtable aObject)
    {
        base.Constructor(aObject);

        swipeRect = new Rect(0, 0, Screen.width, Screen.height);
        // Slots are indexed by fingerId, so this array holds finger ids 0 to 9.
        mCurrentTouches = new SwipeTouch[10];
        
    }



    public override void OnUpdate()
    {

        for (int a = 0; a < Input.touches.Length; a++)
        {
            Touch t = Input.touches[a];


            // Only touches that begin inside the rectangle are tracked; one that begins outside is
            // ignored until it is lifted.
            if (mRect.Contains(t.position) && t.phase == TouchPhase.Began)
            {
              
                    SwipeTouch st = new SwipeTouch(t, this);
                    mCurrentTouches[t.fingerId] = st;

                    if (onPress != null)
                    {
                        onPress(st);
                    }
            }
        }


        // A touch that began this frame is processed here too, but the Began phase matches no
        // branch, so only its position and time are updated.
        for (int a = 0; a < mCurrentTouches.Length; a++)
        {

            if(mCurrentTouches[a] != null)
            OnTouchedInRect(mCurrentTouches[a]);


        }
    }


    void OnTouchedInRect(SwipeTouch aSwipeTouch)
    {
        bool lostTouchInEditor = true;
        int touchIndex = 0;
     

        for(int i = 0; i<Input.touches.Length; i++)
        {
            if(Input.touches[i].fingerId == aSwipeTouch.fingerId)
            {
                lostTouchInEditor = false;
                touchIndex = i;
                break;
            }

        }

        // A missing finger resets every slot, not just this one. The outer loop then reads the new
        // empty array, so all other touches are dropped as well.
        if (lostTouchInEditor)
        {
            //reset all touches.
            
            mCurrentTouches = new SwipeTouch[10];



            if (onEditorError != null)
            {
                onEditorError(aSwipeTouch);
            }

            Debug.Log("Somehow a null touch, probably because you are in the editor and your wifi is slow");

            return;
        }


        


        Touch t = Input.GetTouch(touchIndex);
        aSwipeTouch.position = t.position;
        // totalTime grows by one for each update in which the touch is tracked.
        aSwipeTouch.totalTime++;

        if (t.phase == TouchPhase.Stationary)
        {
            if (aSwipeTouch != null)
                aSwipeTouch.OnStationary(t);
        }
        else if (t.phase == TouchPhase.Moved)
        {


            if (aSwipeTouch != null)
                aSwipeTouch.OnMoved(t);

        }

        else if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
        {

            
            


            if (mCurrentTouches[t.fingerId] != null)
            {

                aSwipeTouch.OnEnded(t);

                Vector2 totalDistance = aSwipeTouch.totalDistance;

                // With the default of 20, a touch that ends 12 pixels from its start is a tap when
                // it ends inside the rectangle and a release outside otherwise. onAnySwipe is not
                // raised in either case.
                if (totalDistance.magnitude < mMinimumDistanceForSwipe)
                {
                    if (mRect.Contains(t.position))
                    {
                        aSwipeTouch.finalAction = SwipeTouch.ACTION_TAP;
                        if (onTap != null)
                        {
                            onTap(aSwipeTouch);


                        }


                    }
                    else
                    {
                        aSwipeTouch.finalAction = SwipeTouch.ACTION_SWIPERELEASEOUTSIDE;
                        if (onReleaseOutside != null)
                        {
                            onReleaseOutside(aSwipeTouch);


                        }

                    }


                 

                    mCurrentTouches[t.fingerId] = null;

                    return;
                }


                if (mRect.Contains(t.position))
                {

                    // totalDistance is start minus end, so its signs are the opposite of the
                    // movement. Moving from (100, 200) to (180, 210) gives (-80, -10); x is larger
                    // and negative, so it is a right swipe.
                    if (Mathf.Abs(totalDistance.x) > Mathf.Abs(totalDistance.y))
                    { //x
                        if (totalDistance.x < 0)
                        { //right
                            aSwipeTouch.finalAction = SwipeTouch.ACTION_SWIPERIGHT;
                            if (this.onRightSwipe != null)
                            {
                                this.onRightSwipe(aSwipeTouch);
                            }
                        }
                        else
                        {//left
                            aSwipeTouch.finalAction = SwipeTouch.ACTION_SWIPELEFT;
                            if (this.onLeftSwipe != null)
                            {
                                this.onLeftSwipe(aSwipeTouch);
                            }
                        }
                    }
                    else
                    {

                        // Touch y grows upward, so an upward drag gives a negative y distance.
                        if (totalDistance.y < 0)
                        { //up
                            aSwipeTouch.finalAction = SwipeTouch.ACTION_SWIPEUP;
                            if (this.onUpSwipe != null)
                            {
                                this.onUpSwipe(aSwipeTouch);
                            }
                        }
                        else
                        {//down

                            aSwipeTouch.finalAction = SwipeTouch.ACTION_SWIPEDOWN;
                            if (this.onDownSwipe != null)
                            {
                                this.onDownSwipe(aSwipeTouch);
                            }
                        }

                    }

                    if (this.onAnySwipe != null)
                    {
                        this.onAnySwipe(aSwipeTouch);
                    }


                }
                else
                {

                    // A long drag that ends outside the rectangle raises both onReleaseOutside and
                    // onAnySwipe.
                    aSwipeTouch.finalAction = SwipeTouch.ACTION_SWIPERELEASEOUTSIDE;
                    if (onReleaseOutside != null)
                    {
                        onReleaseOutside(aSwipeTouch);
                    }

                    if (this.onAnySwipe != null)
                    {
                        this.onAnySwipe(aSwipeTouch);
                    }
                }



                mCurrentTouches[t.fingerId] = null;

                return;

            }
        }


    }

    /// <summary>
    /// Tests the touch's latest stored position against the rectangle in bottom-up screen
    /// coordinates.
    /// </summary>
    public bool ContainsTouch(SwipeTouch aTouch)
    {
        return mRect.Contains(aTouch.position);

    }

}
