// The jobs of ../shared/JOBS.md, through src's scripts as the host calls them. The stand-in's state is static.
using System.Collections;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The engine's state is static and shared by all tests, so parallel runs are turned off and each
/// test sets the fades, level name and input it reads.
/// </summary>
public class JobTests
{
    static T Add<T>() where T : MonoBehaviour, new()
    {
        // Each script gets a new object of its own, named after its type.
        return new GameObject(typeof(T).Name).AddComponent<T>();
    }

    static Transform At(string name, float x, float z = 0)
    {
        // y is always 0; only x and z are set.
        Transform made = new GameObject(name).transform;
        made.position = new Vector3(x, 0, z);
        return made;
    }

    static void Play(float seconds)
    {
        // Half-second frames: Play(2.5f) runs 5 frames and Play(3f) runs 6.
        for (float played = 0; played < seconds; played += 0.5f)
            Host.Frame(0.5f);
    }

    static void Near(Vector3 expected, Vector3 actual)
    {
        // The tolerance absorbs float error from the rotation arithmetic.
        Assert.True(Vector3.Distance(expected, actual) < 0.001f, "expected " + expected + ", got " + actual);
    }

    /// <summary>Starts the routine; no level until it has waited, then the level it asked for.</summary>
    static string LevelAfter(MonoBehaviour script, IEnumerator routine, float wait)
    {
        // Clearing the level first makes the null check below prove that nothing was asked for
        // early.
        Application.loadedLevelName = null;
        script.StartCoroutine_Auto(routine);
        // With a 2 s wait: starting runs to the first yield, then 3 frames bring the time to 1.5
        // s, still waiting; the last frame reaches 2 s and the routine asks for its level.
        Play(wait - 0.5f);
        Assert.Null(Application.loadedLevelName);
        Play(0.5f);
        return Application.loadedLevelName;
    }

    [Fact]
    public void DeathFadesOutAtOnceAndRestartsAfterItsWait()
    {
        DeadLevel1 dead1 = Add<DeadLevel1>();
        // Zeroing the fade settings lets the asserts below show that dead() set them.
        FadeInOut.fadeDir = 0;
        FadeInOut.fadeSpeed = 0f;
        Application.loadedLevelName = null;
        dead1.StartCoroutine_Auto(dead1.dead());
        // The fade is set by the start call alone, before any frame has played.
        Assert.Equal(1, FadeInOut.fadeDir);
        Assert.Equal(0.2f, FadeInOut.fadeSpeed);
        // 2.5 s is still inside the 3 s wait; the next half-second frame ends it.
        Play(2.5f);
        Assert.Null(Application.loadedLevelName);
        Play(0.5f);
        Assert.Equal("Load0-1", Application.loadedLevelName);
        DeadLevel9 dead9 = Add<DeadLevel9>();
        FadeInOut.fadeDir = 0;
        FadeInOut.fadeSpeed = 0f;
        Assert.Equal("Load10", LevelAfter(dead9, dead9.dead(), 2f));
        Assert.Equal(1, FadeInOut.fadeDir);
        Assert.Equal(0.2f, FadeInOut.fadeSpeed);
    }

    [Fact]
    public void IntroLoadersAskForTheirLevelTwoSecondsAfterStart()
    {
        Intro2 intro2 = Add<Intro2>();
        Assert.Equal("Level2", LevelAfter(intro2, intro2.Start(), 2f));
        Intro3 intro3 = Add<Intro3>();
        Assert.Equal("Level3", LevelAfter(intro3, intro3.Start(), 2f));
        Intro4 intro4 = Add<Intro4>();
        Assert.Equal("Level4", LevelAfter(intro4, intro4.Start(), 2f));
        al loader = Add<al>();
        Assert.Equal("Level4-1", LevelAfter(loader, loader.Start(), 2f));
    }

    [Fact]
    public void LevelExitStartsTheDeathWithinFiftyUnitsOnly()
    {
        Level2Perehod exit = Add<Level2Perehod>();
        exit.player = At("Player", 0, 50);
        FadeInOut.fadeDir = 0;
        Application.loadedLevelName = null;
        // At exactly 50 units nothing starts, so the range is strictly less than 50.
        exit.Update();
        Play(3f);
        Assert.Equal(0, FadeInOut.fadeDir);
        Assert.Null(Application.loadedLevelName);

        exit.player.position = new Vector3(0, 0, 49);
        exit.Update();
        Assert.Equal(1, FadeInOut.fadeDir);
        // Update runs again while the player is still in range; the check after Load3 shows that
        // the death did not start a second time.
        Host.Frame(0.5f);
        exit.Update();
        // Timed from the first in-range Update: 0.5 + 2 s gives no level yet, and one more frame
        // at 3 s gives Load3.
        Play(2f);
        Assert.Null(Application.loadedLevelName);
        Play(0.5f);
        Assert.Equal("Load3", Application.loadedLevelName);
        // The player stayed in range a frame longer: dead() started once, so Load3 is not asked again.
        Application.loadedLevelName = null;
        Play(0.5f);
        Assert.Null(Application.loadedLevelName);
    }

    [Fact]
    public void MenusUnlockTheirLevels()
    {
        // Each menu's Start is void and is called directly.
        Add<MenuLevel2>().Start();
        Add<MenuLevel3>().Start();
        Add<MenuLevel4>().Start();
        Add<MenuLevel5>().Start();
        Add<MenuLevel6>().Start();
        for (int level = 2; level <= 6; level++)
            Assert.Equal(1, PlayerPrefs.GetInt("NewLevel" + level + "Save"));
    }

    [Fact]
    public void TeleportsMoveToTheTargetOfTheirTagWithSound()
    {
        AudioSource audioEnter = new GameObject("Sound").AddComponent<AudioSource>();
        Teleport teleport = Add<Teleport>();
        teleport.target = At("Target", -1);
        teleport.target1 = At("Target1", 1);
        teleport.pickSound = new AudioClip();
        teleport.audioEnter = audioEnter;
        SuperTeleport superTeleport = Add<SuperTeleport>();
        superTeleport.pickSound = teleport.pickSound;
        superTeleport.audioEnter = audioEnter;
        // Reflection fills public fields target1 to target18, each placed at x equal to its
        // number; a missing field makes GetField return null and the test throw.
        for (int n = 1; n <= 18; n++)
            typeof(SuperTeleport).GetField("target" + n).SetValue(superTeleport, At("Target" + n, n));

        Assert.True(Enter(teleport.OnTriggerEnter, audioEnter, "teleport"));
        // The plain teleport's tags send it to x -1 and x 1 respectively.
        Near(new Vector3(-1, 0, 0), teleport.transform.position);
        Assert.Same(teleport.pickSound, audioEnter.clip);
        Assert.True(Enter(teleport.OnTriggerEnter, audioEnter, "teleport1"));
        Near(new Vector3(1, 0, 0), teleport.transform.position);
        for (int n = 1; n <= 18; n++) {
            Assert.True(Enter(superTeleport.OnTriggerEnter, audioEnter, "teleport" + n));
            Near(new Vector3(n, 0, 0), superTeleport.transform.position);
        }
        // Tags with no target: no move, no sound.
        Assert.False(Enter(teleport.OnTriggerEnter, audioEnter, "teleport2"));
        Assert.False(Enter(superTeleport.OnTriggerEnter, audioEnter, "teleport19"));
        Near(new Vector3(1, 0, 0), teleport.transform.position);
        Near(new Vector3(18, 0, 0), superTeleport.transform.position);
    }

    /// <summary>A trigger of that tag is entered; true when audioEnter plays.</summary>
    static bool Enter(System.Action<Collider> onTriggerEnter, AudioSource audioEnter, string tag)
    {
        // isPlaying is cleared first because AudioSource.Play never clears it, so the result
        // reflects this entry alone.
        GameObject zone = new GameObject("Zone");
        zone.tag = tag;
        audioEnter.isPlaying = false;
        onTriggerEnter(zone.AddComponent<Collider>());
        return audioEnter.isPlaying;
    }

    [Fact]
    public void TestLengSwitchesTheDialogueToRussian()
    {
        Add<TestLeng>().Start();
        Assert.Equal("Russian", DialogLocalization.language);
    }

    [Fact]
    public void TorchIsPickedUpOnlyCloserThanThreeUnits()
    {
        UPFakel torch = Add<UPFakel>();
        torch.thisObject = torch.gameObject;
        torch.thisObjectt = new GameObject("LitTorch");
        torch.thisObjectt.active = false;
        torch.pickSound = new AudioClip();
        torch.audioEnter = new GameObject("Sound").AddComponent<AudioSource>();
        // The camera starts exactly 3 units away, which is not closer than 3, so the first click
        // must do nothing.
        Transform camera = At("FPSCamera", 3);

        torch.OnMouseDown();
        // The object passes as true through Object's bool conversion until it is destroyed.
        Assert.True(torch.thisObject);
        Assert.False(torch.thisObjectt.active);
        Assert.False(torch.audioEnter.isPlaying);

        camera.position = new Vector3(2.9f, 0, 0);
        torch.OnMouseDown();
        Assert.False(torch.thisObject);
        Assert.True(torch.thisObjectt.active);
        Assert.True(torch.audioEnter.isPlaying);
        Assert.Same(torch.pickSound, torch.audioEnter.clip);
    }

    [Fact]
    public void ParticlesAboveBurstEnergyExplodeAndAreDropped()
    {
        findcollideparticles bursts = Add<findcollideparticles>();
        ParticleEmitter emitter = bursts.gameObject.AddComponent<ParticleEmitter>();
        bursts.explosionObject = At("Boom", 0);
        // Only 12 is above 10; keeping 10 shows that the burst threshold is strictly greater.
        emitter.particles = new[] {
            new Particle { energy = 5f }, new Particle { energy = 10f },
            new Particle { energy = 12f, position = new Vector3(7, 8, 9) }, new Particle { energy = 3f },
        };
        bursts.LateUpdate();
        Assert.Equal(new[] { 5f, 10f, 3f }, System.Array.ConvertAll(emitter.particles, kept => kept.energy));
        // The clone is found by the "(Clone)" name and placed at the bursting particle's position.
        Near(new Vector3(7, 8, 9), GameObject.Find("Boom(Clone)").transform.position);

        // No explosionObject: bursts are dropped all the same.
        bursts.explosionObject = null;
        emitter.particles = new[] { new Particle { energy = 11f }, new Particle { energy = 1f } };
        bursts.LateUpdate();
        Assert.Equal(new[] { 1f }, System.Array.ConvertAll(emitter.particles, kept => kept.energy));
        // Exactly one clone exists, from the first run; no other test makes "Boom" objects.
        Assert.Single(GameObject.scene.FindAll(made => made.name == "Boom(Clone)"));
    }

    [Fact]
    public void QualityDropsOnTheListedDevicesOnly()
    {
        iPhone fastest = Add<iPhone>();
        iphone4S simple = Add<iphone4S>();
        // On each of these five devices one script sets Fastest and the other sets Simple.
        foreach (iPhoneGeneration device in new[] { iPhoneGeneration.iPodTouch5Gen, iPhoneGeneration.iPhone4,
                iPhoneGeneration.iPhone4S, iPhoneGeneration.iPadMini1Gen, iPhoneGeneration.iPad2Gen }) {
            iPhoneSettings.generation = device;
            QualitySettings.currentLevel = QualityLevel.Simple;
            fastest.Main();
            Assert.Equal(QualityLevel.Fastest, QualitySettings.currentLevel);
            simple.Main();
            Assert.Equal(QualityLevel.Simple, QualitySettings.currentLevel);
        }
        // On a device not listed, neither script changes the level it finds.
        iPhoneSettings.generation = iPhoneGeneration.Unknown;
        fastest.Main();
        Assert.Equal(QualityLevel.Simple, QualitySettings.currentLevel);
        QualitySettings.currentLevel = QualityLevel.Fastest;
        simple.Main();
        Assert.Equal(QualityLevel.Fastest, QualitySettings.currentLevel);
    }

    /// <summary>One second of rotater.Update from no rotation, at these speeds; its new rotation.</summary>
    static Quaternion Turn(rotater turner, float xSpeed, float ySpeed, float zSpeed)
    {
        // The rotation is reset to none, and one 1 s frame makes deltaTime 1, so each speed is the
        // angle turned in degrees.
        turner.transform.rotation = Quaternion.identity;
        turner.xSpeed = xSpeed;
        turner.ySpeed = ySpeed;
        turner.zSpeed = zSpeed;
        Host.Frame(1f);
        turner.Update();
        return turner.transform.rotation;
    }

    [Fact]
    public void RotaterTurnsAboutWorldAxesThroughItsPosition()
    {
        rotater turner = Add<rotater>();
        // Turning about its own position must leave the position where it is, as the next check
        // shows.
        turner.transform.position = new Vector3(5, 0, 0);
        // xSpeed turns about up (forward goes to right), ySpeed about right (forward goes to -y),
        // zSpeed about forward (up goes to -x), all by 90 degrees.
        Near(Vector3.right, Turn(turner, 90f, 0f, 0f) * Vector3.forward);
        Near(new Vector3(5, 0, 0), turner.transform.position);
        Near(new Vector3(0, -1, 0), Turn(turner, 0f, 90f, 0f) * Vector3.forward);
        Near(new Vector3(-1, 0, 0), Turn(turner, 0f, 0f, 90f) * Vector3.up);

        // Manual: Horizontal times xSpeed about up, Vertical times ySpeed about right, zero input skips.
        turner.manual = true;
        // With no input set, manual mode does not turn at all.
        Near(Vector3.forward, Turn(turner, 90f, 45f, 0f) * Vector3.forward);
        Input.SetAxis("Horizontal", -1f);
        // Horizontal -1 × xSpeed 90 turns -90 degrees about up, so forward goes to -x.
        Near(new Vector3(-1, 0, 0), Turn(turner, 90f, 45f, 0f) * Vector3.forward);
        Input.SetAxis("Horizontal", 0f);
        Input.SetAxis("Vertical", 2f);
        // Vertical 2 × ySpeed 45 turns 90 degrees about right, so forward goes to -y.
        Near(new Vector3(0, -1, 0), Turn(turner, 90f, 45f, 0f) * Vector3.forward);
        // Input is static, so it is reset for the other tests.
        Input.SetAxis("Vertical", 0f);
    }

    [Fact]
    public void FadeMovesTheCoverAlphaAndHoldsItBetweenZeroAndOne()
    {
        FadeInOut fade = Add<FadeInOut>();
        FadeInOut.fadeDir = 1;
        FadeInOut.fadeSpeed = 0.2f;
        for (int frame = 0; frame < 4; frame++) {
            Host.Frame(0.5f);
            fade.Update();
        }
        // Four frames of 0.5 s × speed 0.2 give 0.4.
        Assert.Equal(0.4f, fade.alpha, 3);
        fade.OnGUI();
        Assert.Equal(0.4f, GUI.color.a, 3);
        Host.Frame(4f);
        fade.Update();
        // A 4 s frame adds 0.8, giving 1.2, which is clamped to 1.
        Assert.Equal(1f, fade.alpha);
        FadeInOut.fadeDir = -1;
        // deltaTime is still 4 from the last frame: 1 - 0.8 gives 0.2, and the second Update gives
        // -0.6, clamped to 0.
        fade.Update();
        fade.Update();
        Assert.Equal(0f, fade.alpha);
    }
}
