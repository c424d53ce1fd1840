using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The host's part, as the example plays it: a started root Controller and its frames.
/// </summary>
static class Host
{
    public static Controller StartController()
    {
        GameObject root = new GameObject("Root");
        SoundController soundController = root.AddComponent<SoundController>();
        soundController.channels = new AudioSource[] { root.AddComponent<AudioSource>(), root.AddComponent<AudioSource>() };
        Controller controller = root.AddComponent<Controller>();
        root.SendMessage("Start");
        return controller;
    }

    public static void Send(Component aComponent, string aMessage, int aTimes)
    {
        for (int i = 0; i < aTimes; i++)
            aComponent.gameObject.SendMessage(aMessage);
    }
}
