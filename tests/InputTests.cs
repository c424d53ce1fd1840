/*
 * Drives the input components with faked engine input and checks which events they raise and in
 * what order. The touch tests work by setting Input.touches and then sending one Update to the
 * root Controller that holds the swipe detector in its loop. The other tests call the Unity
 * message methods straight on the component's object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class InputTests
{
    /// <summary>
    /// Replaces all touches with one finger in the given phase, then runs a single frame so the
    /// detector sees that phase once.
    /// </summary>
    static void Touch(Controller aController, TouchPhase aPhase, float aX, float aY)
    {
        Input.touches = new[] { new Touch { fingerId = 0, position = new Vector2(aX, aY), phase = aPhase } };
        Host.Send(aController, "Update", 1);
    }

    [Fact]
    public void SwipeDetectorTellsSwipesTapsAndReleasesOutside()
    {
        // Fixes a 200 by 200 screen before the controller starts, so every touch position below
        // lies on screen.
        Screen.width = 200;
        Screen.height = 200;
        Controller controller = Host.StartController();
        SwipeDetector detector = ScriptableObject.CreateInstance<SwipeDetector>();
        detector.Constructor(new Hashtable());
        controller.AddToLoop(detector);
        List<string> log = new List<string>();
        detector.onPress += delegate { log.Add("press"); };
        detector.onRightSwipe += delegate { log.Add("right"); };
        detector.onAnySwipe += delegate { log.Add("any"); };
        detector.onTap += delegate { log.Add("tap"); };
        detector.onReleaseOutside += delegate { log.Add("outside"); };

        // A 60-pixel move to the right must give press, then right, then any, and no tap.
        Touch(controller, TouchPhase.Began, 100, 50);
        Touch(controller, TouchPhase.Moved, 160, 50);
        Touch(controller, TouchPhase.Ended, 160, 50);
        Assert.Equal(new[] { "press", "right", "any" }, log);

        log.Clear();
        // A 5-pixel move counts as a tap rather than a swipe.
        Touch(controller, TouchPhase.Began, 50, 50);
        Touch(controller, TouchPhase.Ended, 55, 50);
        Assert.Equal(new[] { "press", "tap" }, log);

        log.Clear();
        // The swipe area shrinks to 100 by 100, and the touch ends at (105,150), outside it, so a
        // release outside replaces the tap.
        detector.swipeRect = new Rect(0, 0, 100, 100);
        Touch(controller, TouchPhase.Began, 90, 150);
        Touch(controller, TouchPhase.Ended, 105, 150);
        Assert.Equal(new[] { "press", "outside" }, log);
        // Clears the fake touches because engine state is static and the next test would still see
        // this one.
        Input.touches = new Touch[0];
    }

    [Fact]
    public void TouchableGoesDownAndBackToNoneWithItsEvents()
    {
        TouchableBehaviuor button = new GameObject("Button").AddComponent<TouchableBehaviuor>();
        List<TouchableBehaviuor.TouchState> log = new List<TouchableBehaviuor.TouchState>();
        // Each handler logs touchState as it is when the event fires, so the log shows that the
        // state is set before the events are raised.
        button.onInputDown += delegate (TouchableBehaviuor aButton) { log.Add(aButton.touchState); };
        button.onInputUp += delegate (TouchableBehaviuor aButton) { log.Add(aButton.touchState); };

        button.gameObject.SendMessage("OnMouseDown");
        button.gameObject.SendMessage("OnMouseUp");

        Assert.Equal(new[] { TouchableBehaviuor.TouchState.Down, TouchableBehaviuor.TouchState.None }, log);
    }

    [Fact]
    public void TriggerRaisesItsTriggerAndCollisionEvents()
    {
        SimpleTrigger trigger = new GameObject("Gate").AddComponent<SimpleTrigger>();
        Collider ball = new GameObject("Ball").AddComponent<Collider>();
        Collision hit = new Collision();
        List<object> log = new List<object>();
        // The trigger passes itself as the second argument, so the log expects collider, trigger,
        // then the collision alone.
        trigger.onTriggerEnter += delegate (Collider aCollider, SimpleTrigger aTrigger) { log.Add(aCollider); log.Add(aTrigger); };
        trigger.onCollisionEnter += delegate (Collision aCollision, SimpleTrigger aTrigger) { log.Add(aCollision); };

        trigger.gameObject.SendMessage("OnTriggerEnter", ball);
        trigger.gameObject.SendMessage("OnCollisionEnter", hit);

        Assert.Equal(new object[] { ball, trigger, hit }, log);
    }
}
