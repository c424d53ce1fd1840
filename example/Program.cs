// The start: plays the engine's part through the stand-in in stubs/, as the Unity player would,
// for the project's root Controller, and no more.
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        GameObject root = new GameObject("Root");
        SoundController soundController = root.AddComponent<SoundController>();
        soundController.channels = new AudioSource[] { root.AddComponent<AudioSource>(), root.AddComponent<AudioSource>() };
        Controller controller = root.AddComponent<Controller>();
        // The stub never sends Start by itself, so it goes out once here, after every component is
        // on Root, as the player would do before the first frame.
        root.SendMessage("Start");

        TimerAction timer = TimerAction.Create(10);
        controller.actionsController.onActionRemoved += delegate (UpdateableAction aAction)
        {
            if (aAction == timer)
                Console.WriteLine("The timer has left the controller.");
        };

        GUIText score = new GameObject("Score").AddComponent<GUIText>();
        CountUpNumberAction countUp = ScriptableObject.CreateInstance<CountUpNumberAction>();
        countUp.Setup(score, 0, 100, 7);
        controller.actionsController.AddAction(countUp);

        // Frames run until the controller holds no action; if the count-up steps as ActionTests'
        // does (3, 6, 9, 10), it shows 7, 14 … 98 and then 100 on frame 15.
        for (int frame = 1; controller.actionsController.actions.Count > 0; frame++)
        {
            // Moving the clock first runs any timed destroys and invokes now due, before the
            // frame's messages go out.
            Time.time += Time.deltaTime;
            root.SendMessage("FixedUpdate");
            root.SendMessage("Update");
            root.SendMessage("LateUpdate");
            Console.WriteLine("Frame " + frame + ": " + score.text);
        }
    }
}
