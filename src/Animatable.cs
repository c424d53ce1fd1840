using UnityEngine;

/// <summary>
/// Raises an event when an animation completes and can destroy itself afterwards.
/// </summary>
public class Animatable : UpdateableBehaviour
{
    public delegate void AnimatableDelegate(Animatable a);
    public event AnimatableDelegate onAnimationComplete;


    public bool destroyOnAnimation;

    void OnAnimationComplete()
    {
        //what to do at the end of an animation

        if (onAnimationComplete != null)
        {
            onAnimationComplete(this );
        }

        // Destroy happens after listeners ran, so they can still read the object.
        if (destroyOnAnimation)
            Destroy(gameObject);
    }
}
