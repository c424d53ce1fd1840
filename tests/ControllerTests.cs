/*
 * Checks that a timer made for three fixed steps counts only unpaused steps: two before the pause,
 * none of the five while paused, and then a third that removes the timer.
 */
using UnityEngine;
using Xunit;

public class ControllerTests
{
    [Fact]
    public void TimerLeavesAfterThreeFixedStepsAndNotWhilePaused()
    {
        Controller controller = Host.StartController();
        TimerAction timer = TimerAction.Create(3);

        Host.Send(controller, "FixedUpdate", 2);
        controller.Pause(true);
        Host.Send(controller, "FixedUpdate", 5);
        Assert.Contains(timer, controller.actionsController.actions);

        controller.Pause(false);
        Host.Send(controller, "FixedUpdate", 1);
        Assert.DoesNotContain(timer, controller.actionsController.actions);
    }
}
