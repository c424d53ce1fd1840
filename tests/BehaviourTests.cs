/*
 * Builds each behaviour on its own GameObject in the stub engine, sends it by hand the messages
 * the player would (Start, Update, OnDrawGizmos and the like), and checks the state it leaves on
 * components, materials or the stub's statics. Tests that read Time or Gizmos set or clear those
 * statics first, since they are shared across tests.
 */
using UnityEngine;
using Xunit;

public class BehaviourTests
{
    static readonly Color Red = new Color(1, 0, 0, 1);

    /// <summary>
    /// A generatable with fixed bounds, anchor and colour, so the gizmo's cube can be predicted.
    /// </summary>
    class Block : MonoBehaviour, IGeneratable
    {
        public Vector3 bounds { get { return new Vector3(1, 2, 3); } }
        public Vector3 anchor { get { return new Vector3(0.5f, 0, 0); } }
        public Color color { get { return Red; } }
    }

    [Fact]
    public void AnimatableRaisesItsEventThenDestroysItself()
    {
        Animatable effect = new GameObject("Effect").AddComponent<Animatable>();
        effect.destroyOnAnimation = true;
        bool aliveInEvent = false;
        // Records, through the stub's bool conversion, whether the object still counts as alive
        // while the event runs.
        effect.onAnimationComplete += delegate (Animatable aEffect) { aliveInEvent = aEffect.gameObject; };

        effect.gameObject.SendMessage("OnAnimationComplete");

        Assert.True(aliveInEvent);
        Assert.False((bool)effect.gameObject);
    }

    [Fact]
    public void SoundControllerPlaysOnIdleChannelsUntilAllAreBusy()
    {
        SoundController sound = Host.StartController().soundController;
        AudioClip clip = new AudioClip();

        AudioSource first = sound.PlaySound(clip, 0.5f, true);
        AudioSource second = sound.PlaySound(clip);

        Assert.Same(sound.channels[0], first);
        Assert.Same(clip, first.clip);
        Assert.Equal(0.5f, first.volume);
        Assert.True(first.loop);
        Assert.Same(sound.channels[1], second);
        // Both channels are playing, so a third sound finds none idle and gets null.
        Assert.Null(sound.PlaySound(clip));
        sound.StopAll();
        Assert.All(sound.channels, delegate (AudioSource aChannel) { Assert.False(aChannel.isPlaying); });
    }

    [Fact]
    public void TextColoursSetTheirMaterialsOnStart()
    {
        GameObject label = new GameObject("Label");
        GUIText text = label.AddComponent<GUIText>();
        label.AddComponent<GuiTextColor>().textColor = Red;
        GameObject mesh = new GameObject("Mesh");
        mesh.AddComponent<TextMesh>();
        Renderer renderer = mesh.AddComponent<Renderer>();
        mesh.AddComponent<TextColor>().textColor = Red;

        label.SendMessage("Start");
        mesh.SendMessage("Start");

        Assert.Equal(Red, text.material.color);
        Assert.Equal(Red, renderer.material.color);
    }

    [Fact]
    public void FramesPerSecondShowsTheAverageEveryThirtyFrames()
    {
        // Time's fields are static and shared, so they are pinned here: 0.02 s a frame gives 1 /
        // 0.02 = 50.
        Time.deltaTime = 0.02f;
        Time.timeScale = 1;
        GameObject display = new GameObject("Fps");
        GUIText text = display.AddComponent<GUIText>();
        display.AddComponent<FramesPerSecondDisplay>();

        for (int i = 0; i < 29; i++)
            display.SendMessage("Update");
        Assert.Null(text.text);
        display.SendMessage("Update");

        Assert.Equal("fps: 50", text.text);
    }

    [Fact]
    public void RandomTextureGoesOnTheMaterialOnAwake()
    {
        GameObject tree = new GameObject("Tree");
        // The object is deactivated first, so the stub holds back Awake until activation and the
        // textures are set before it runs.
        tree.SetActive(false);
        Renderer renderer = tree.AddComponent<Renderer>();
        Texture2D[] textures = { new Texture2D(1, 1, TextureFormat.RGBA32, false), new Texture2D(1, 1, TextureFormat.RGBA32, false) };
        tree.AddComponent<AssignRandomTexture>().textures = textures;

        tree.SetActive(true);

        Assert.Contains(renderer.material.GetTexture("_MainTex"), textures);
    }

    [Fact]
    public void ParticlesAreDestroyedJustBeforeTheirDuration()
    {
        Time.time = 10;
        GameObject sparks = new GameObject("Sparks");
        // The duration is set before ParticleAutoDestruct is added, so it is in place when that
        // component wakes.
        sparks.AddComponent<ParticleSystem>().duration = 1;
        sparks.AddComponent<ParticleAutoDestruct>();

        Time.time = 10.98f;
        Assert.True(sparks);
        Time.time = 11;
        // Still alive at 10.98 but gone at 11, so the destroy came due after more than 0.98 s and
        // no later than 1 s.
        Assert.False((bool)sparks);
    }

    [Fact]
    public void PrefabGizmoDrawsTheGeneratableBoundsOnly()
    {
        GameObject block = new GameObject("Block");
        block.AddComponent<Block>();
        GameObject generator = new GameObject("Generator");
        generator.transform.position = new Vector3(4, 0, 0);
        generator.AddComponent<PrefabGenerator>().prefabToGenerate = block;
        GameObject plain = new GameObject("Plain");
        plain.AddComponent<PrefabGenerator>().prefabToGenerate = new GameObject("Empty");
        // The cube list is static and shared, so it is emptied before drawing.
        Gizmos.cubes.Clear();

        generator.SendMessage("OnDrawGizmos");
        plain.SendMessage("OnDrawGizmos");

        // Only the generator whose prefab has a generatable draws a cube; its x of 3.5 is 0.5
        // below the generator's 4, and its size and colour come from Block.
        Assert.Equal(new[] { (new Vector3(3.5f, 0, 0), new Vector3(1, 2, 3), Red) }, Gizmos.cubes);
    }
}
