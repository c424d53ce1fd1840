/*
 * Drives the action and state controllers one fixed step at a time and checks what each step
 * leaves behind. A count-up action is checked for its text at each step, its sound, its single
 * callback and its leaving. A second count-up on the same text is checked to push out the first. A
 * change of state is checked for the order of its events and for steps counted afresh from entry.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ActionTests
{
    class Receiver : MonoBehaviour
    {
        public int calls;

        void OnCounted()
        {
            calls++;
        }
    }

    class RecordingState : UpdateableState
    {
        public readonly List<int> steps = new List<int>();

        public override void Execute(int aStep)
        {
            steps.Add(aStep);
        }
    }

    [Fact]
    public void CountUpShowsEachStepPlaysCallsBackAndLeaves()
    {
        Controller controller = Host.StartController();
        GUIText score = new GameObject("Score").AddComponent<GUIText>();
        Receiver receiver = score.gameObject.AddComponent<Receiver>();
        AudioSource source = controller.soundController.channels[0];
        AudioClip clip = new AudioClip();
        CountUpNumberAction countUp = ScriptableObject.CreateInstance<CountUpNumberAction>();
        countUp.Setup(score, 0, 10, 3, source, clip, receiver, "OnCounted");
        controller.actionsController.AddAction(countUp);
        Assert.Equal("0", score.text);

        List<string> shown = new List<string>();
        for (int i = 0; i < 4; i++)
        {
            Host.Send(controller, "FixedUpdate", 1);
            shown.Add(score.text);
        }

        // Each fixed step adds 3, giving 3, 6 and 9; a fourth step would give 12, so it stops at
        // the end value 10 and the action leaves.
        Assert.Equal(new[] { "3", "6", "9", "10" }, shown);
        Assert.Same(clip, source.clip);
        Assert.True(source.isPlaying);
        // The callback fires once, not on every step.
        Assert.Equal(1, receiver.calls);
        Assert.DoesNotContain(countUp, controller.actionsController.actions);
    }

    [Fact]
    public void CountUpAddedWithRemoveCopiesReplacesTheOneOnTheSameText()
    {
        Controller controller = Host.StartController();
        GUIText score = new GameObject("Score").AddComponent<GUIText>();
        CountUpNumberAction first = ScriptableObject.CreateInstance<CountUpNumberAction>();
        CountUpNumberAction second = ScriptableObject.CreateInstance<CountUpNumberAction>();
        first.Setup(score, 0, 10, 1);
        second.Setup(score, 10, 20, 1);
        bool firstExited = false;
        first.onExit += delegate { firstExited = true; };

        controller.actionsController.AddAction(first);
        // The true argument makes the add drop the action already counting on the same text, which
        // raises that action's exit.
        controller.actionsController.AddAction(second, true);

        Assert.True(firstExited);
        Assert.Equal(new UpdateableAction[] { second }, controller.actionsController.actions);
    }

    [Fact]
    public void ChangeStateExitsRaisesEntersAndCountsStepsFromEntry()
    {
        Controller controller = Host.StartController();
        StateController states = controller.stateController;
        RecordingState first = ScriptableObject.CreateInstance<RecordingState>();
        RecordingState second = ScriptableObject.CreateInstance<RecordingState>();
        List<string> log = new List<string>();
        first.onExit += delegate { log.Add("exit first"); };
        states.onStateChange += delegate (IUpdateable aState) { log.Add(aState == second ? "change to second" : "change"); };
        second.onEnter += delegate { log.Add("enter second"); };
        states.ChangeState(first);
        Host.Send(controller, "FixedUpdate", 3);
        // The first state's entry is cleared, so only the change to the second is checked.
        log.Clear();

        states.ChangeState(second);
        Host.Send(controller, "FixedUpdate", 2);
        states.Pause(true);
        Host.Send(controller, "FixedUpdate", 2);

        Assert.Equal(new[] { "exit first", "change to second", "enter second" }, log);
        // Each state's steps start from 0 at entry: three steps in first, two in second, and none
        // while paused.
        Assert.Equal(new[] { 0, 1, 2 }, first.steps);
        Assert.Equal(new[] { 0, 1 }, second.steps);
    }
}
