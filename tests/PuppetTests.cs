/*
 * Checks how a Puppet runs its states. States are ScriptableObjects filled through a Hashtable
 * Constructor. ChangeState plays the state's clip and raises onStateStart. While a state is
 * current, it takes the commands. FixedUpdate frames sent to the root Controller advance the state
 * until its clip ends, and then the puppet goes back to its idle state. A second test checks that
 * a SingleMovePuppetController sends its move and the blank command in turn.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PuppetTests
{
    /// <summary>
    /// A game's puppet: records the commands it acts on and sets its idle state.
    /// </summary>
    class RecordingPuppet : Puppet
    {
        public readonly List<string> commands = new List<string>();

        /// <summary>
        /// Writes the protected idle field, which the puppet falls back to after a state completes
        /// or is reset.
        /// </summary>
        public PuppetState idleState
        {
            set { mIdleState = value; }
        }

        /// <summary>
        /// Commands end up here only when the current state does not take them, which the test
        /// checks with an empty list.
        /// </summary>
        protected override void OnPuppetCommand(string aCommand)
        {
            commands.Add(aCommand);
        }
    }

    class RecordingState : PuppetState
    {
        public readonly List<string> commands = new List<string>();

        public override void Command(string aCommand)
        {
            commands.Add(aCommand);
        }
    }

    /// <summary>
    /// Builds a state through the Hashtable keys its Constructor reads, tying it to the given
    /// puppet and clip.
    /// </summary>
    static T CreateState<T>(Puppet aPuppet, string aAnimationName, bool aLooping, bool aOverridable) where T : PuppetState, new()
    {
        T state = ScriptableObject.CreateInstance<T>();
        state.Constructor(new Hashtable() {
            {"looping", aLooping}, {"stateType", 0}, {"stateAnimationName", aAnimationName},
            {"overridable", aOverridable}, {"puppet", aPuppet}
        });
        return state;
    }

    [Fact]
    public void StatePlaysItsClipTakesCommandsAndCompletesAtItsLength()
    {
        Controller controller = Host.StartController();
        GameObject hero = new GameObject("Hero");
        Animation animation = hero.AddComponent<Animation>();
        animation.AddClip(new AnimationClip { length = 1 }, "jump");
        animation.AddClip(new AnimationClip { length = 1 }, "idle");
        RecordingPuppet puppet = hero.AddComponent<RecordingPuppet>();
        // Idle loops and can be overridden; jump does neither, so it plays once and then
        // completes.
        PuppetState idle = CreateState<PuppetState>(puppet, "idle", true, true);
        RecordingState jump = CreateState<RecordingState>(puppet, "jump", false, false);
        puppet.idleState = idle;
        // Putting the puppet on the controller's stack is what lets FixedUpdate frames reach it.
        controller.AddToStack(puppet);
        int started = 0, completed = 0;
        puppet.onStateStart += delegate { started++; };
        puppet.onStateComplete += delegate { completed++; };

        puppet.ChangeState(jump);
        Assert.True(animation.IsPlaying("jump"));
        Assert.Equal(1, started);

        puppet.Command("punch");
        Assert.Equal(new[] { "punch" }, jump.commands);
        Assert.Empty(puppet.commands);

        // With one-second clips, 48 frames are too few and the 49th completes the jump, so the
        // test fixes that exact frame count.
        Host.Send(controller, "FixedUpdate", 48);
        Assert.Equal(0, completed);
        Host.Send(controller, "FixedUpdate", 1);
        Assert.Equal(1, completed);
        Assert.Same(idle, puppet.currentState);

        puppet.ChangeState(jump);
        // The reset command returns the puppet to idle at once, without waiting for the jump clip
        // to end.
        puppet.Command(PuppetCommands.COMMAND_RESETSTATE);
        Assert.Same(idle, puppet.currentState);
    }

    [Fact]
    public void SingleMoveControllerSendsTheMoveAndBlankNeverTwiceInARow()
    {
        Controller controller = Host.StartController();
        RecordingPuppet puppet = new GameObject("Hero").AddComponent<RecordingPuppet>();
        SingleMovePuppetController puppetController = ScriptableObject.CreateInstance<SingleMovePuppetController>();
        puppetController.Constructor(new Hashtable() { {"puppet", puppet} });
        puppetController.theMove = "jump";
        controller.AddToStack(puppetController);

        // Runs enough frames for several commands to go out; the test does not fix when each one
        // is sent.
        Host.Send(controller, "FixedUpdate", 2000);

        Assert.Contains("jump", puppet.commands);
        Assert.Contains(PuppetCommands.COMMAND_BLANK, puppet.commands);
        // Each pair of neighbouring entries must differ, so neither the move nor the blank command
        // repeats back to back.
        for (int i = 1; i < puppet.commands.Count; i++)
            Assert.NotEqual(puppet.commands[i - 1], puppet.commands[i]);
    }
}
