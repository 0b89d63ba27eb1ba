// Plays the host's part for the scripts in src/: one small scene, the messages Unity calls, and a few
// seconds of frames through the stand-in for the engine (stubs/UnityEngine). Prints what each script does.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

static class Program
{
    /// <summary>
    /// Seconds per frame for both the Start loop and Play: 0.25 is exact in binary, so Play(1f)
    /// runs exactly 4 frames and Play(2.5f) exactly 10.
    /// </summary>
    const float FrameTime = 0.25f;
    /// <summary>
    /// Filled by Add in the order the scripts are added, which fixes the order in which the Main
    /// and Start loops reach them.
    /// </summary>
    static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
    /// <summary>
    /// The level name last printed by Play; it starts null, so the first level asked for is
    /// printed.
    /// </summary>
    static string asked;
    static FadeInOut fade;
    static rotater turner;
    static findcollideparticles bursts;
    static Level2Perehod exit;

    static void Main()
    {
        GameObject player = Make("Player", 0, 0, 0);
        AudioSource audioEnter = player.AddComponent<AudioSource>();
        AudioClip pickSound = new AudioClip { name = "pick" };
        Teleport teleport = Add<Teleport>(player);
        teleport.target = Make("Target", 10, 0, 0).transform;
        teleport.target1 = Make("Target1", 20, 0, 0).transform;
        teleport.pickSound = pickSound;
        teleport.audioEnter = audioEnter;
        GameObject traveller = Make("Traveller", 0, 0, 0);
        SuperTeleport superTeleport = Add<SuperTeleport>(traveller);
        superTeleport.target7 = Make("Target7", 70, 0, 0).transform;
        superTeleport.target17 = Make("Target17", 170, 0, 0).transform;
        superTeleport.pickSound = pickSound;
        superTeleport.audioEnter = audioEnter;
        GameObject camera = Make("FPSCamera", 0, 0, 10);
        camera.AddComponent<Camera>();
        GameObject torch = Make("Torch", 0, 0, 0);
        GameObject litTorch = Make("LitTorch", 0, 0, 0);
        // The lit torch starts hidden, so the torch clicks below can show it being switched on.
        litTorch.active = false;
        UPFakel upFakel = Add<UPFakel>(torch);
        upFakel.thisObject = torch;
        upFakel.thisObjectt = litTorch;
        upFakel.pickSound = pickSound;
        upFakel.audioEnter = audioEnter;
        GameObject sparks = Make("Sparks", 0, 5, 0);
        ParticleEmitter emitter = sparks.AddComponent<ParticleEmitter>();
        bursts = Add<findcollideparticles>(sparks);
        bursts.explosionObject = Make("Explosion", 0, -100, 0).transform;
        turner = Add<rotater>(Make("Rotator", 0, 0, 0));
        // Manual mode with no input set leaves the rotator still, so the first print shows its
        // starting facing.
        turner.manual = true;
        turner.xSpeed = 90f;
        turner.ySpeed = 0f;
        turner.zSpeed = 0f;
        // The exit is 200 units from the player at the origin, well beyond the 50 units the tests
        // show the exit needs, so it stays idle until the player is moved below.
        exit = Add<Level2Perehod>(Make("Exit", 0, 0, 200));
        exit.player = player.transform;
        GameObject world = new GameObject("World");
        fade = Add<FadeInOut>(world);
        DeadLevel1 deadLevel1 = Add<DeadLevel1>(world);
        DeadLevel9 deadLevel9 = Add<DeadLevel9>(world);
        Add<DialogLocalization>(world);
        Add<iPhone>(world);
        Add<iphone4S>(world);
        Add<TestLeng>(world);
        Add<MenuLevel2>(world);
        Add<MenuLevel3>(world);
        Add<MenuLevel4>(world);
        Add<MenuLevel5>(world);
        Add<MenuLevel6>(world);
        Add<Intro2>(world);
        Add<Intro3>(world);
        Add<Intro4>(world);
        Add<al>(world);

        // Load time: every script's Main, on an iPhone 4 whose quality was Simple.
        iPhoneSettings.generation = iPhoneGeneration.iPhone4;
        QualitySettings.currentLevel = QualityLevel.Simple;
        foreach (MonoBehaviour script in scripts) {
            Call(script, "Main");
            // Only the two quality scripts get a print, because only they change the settings set
            // just above.
            if (script is iPhone || script is iphone4S)
                Print(script.GetType().Name + ".Main on " + iPhoneSettings.generation + ": quality " + QualitySettings.currentLevel);
        }

        // Start once, as a coroutine where it returns one. Each script starts on a frame of its own, so
        // the levels that the intro loaders ask for show one by one.
        foreach (MonoBehaviour script in scripts) {
            // GetMethod finds public methods only; scripts without a public Start are skipped, and
            // no frame is played for them.
            if (script.GetType().GetMethod("Start") == null)
                continue;
            // A void Start makes Invoke return null, which fails the pattern; only an IEnumerator
            // Start is handed to the coroutine runner.
            if (Call(script, "Start") is IEnumerator routine)
                script.StartCoroutine_Auto(routine);
            Print(script.GetType().Name + ".Start");
            // One frame per started script moves each intro loader's two-second wait onto a later
            // frame, so Play sees and prints each level request on a frame of its own.
            Play(FrameTime);
        }
        for (int level = 2; level <= 6; level++)
            Print("PlayerPrefs NewLevel" + level + "Save = " + PlayerPrefs.GetInt("NewLevel" + level + "Save"));
        Print("dialogue language: " + DialogLocalization.language);
        Play(2.5f);
        // Rotating the forward axis by the current rotation shows which way the rotator faces.
        Print("rotater, manual, no input: forward " + turner.transform.rotation * Vector3.forward);
        // Automatic mode turns by xSpeed about up each second: 1 s is 4 frames of 22.5 degrees.
        turner.manual = false;
        Play(1f);
        Print("rotater, 90 degrees a second about up: forward " + turner.transform.rotation * Vector3.forward);
        turner.manual = true;
        // Manual mode multiplies Horizontal by xSpeed: -1 × 90 gives 90 degrees a second the other
        // way about up.
        Input.SetAxis("Horizontal", -1f);
        Play(1f);
        Print("rotater, manual, Horizontal -1: forward " + turner.transform.rotation * Vector3.forward);
        Input.SetAxis("Horizontal", 0f);
        Input.SetAxis("Vertical", 1f);
        // Vertical is multiplied by ySpeed about right; Horizontal is zeroed first so only this
        // axis turns.
        turner.ySpeed = 90f;
        Play(1f);
        Print("rotater, manual, Vertical 1 at 90 degrees a second about right: forward " + turner.transform.rotation * Vector3.forward);

        foreach (string tag in new[] { "teleport", "teleport1", "water" }) {
            // AudioSource.Play only ever sets isPlaying, so it is cleared before each entry to
            // show the sound of that entry alone.
            audioEnter.isPlaying = false;
            teleport.OnTriggerEnter(Zone(tag));
            // The clip name is read only when a sound played, since the clip is not set before the
            // first sound.
            Print("player entered '" + tag + "': at " + player.transform.position + ", sound " + (audioEnter.isPlaying ? audioEnter.clip.name : "none"));
        }
        foreach (string tag in new[] { "teleport7", "teleport17", "teleport" }) {
            audioEnter.isPlaying = false;
            superTeleport.OnTriggerEnter(Zone(tag));
            Print("traveller entered '" + tag + "': at " + traveller.transform.position + ", sound " + (audioEnter.isPlaying ? audioEnter.clip.name : "none"));
        }

        // The camera is 10 units from the torch, and the tests show a pickup needs less than 3, so
        // this click changes nothing.
        upFakel.OnMouseDown();
        // The cast uses Object's bool conversion, which turns false once the torch object is
        // destroyed.
        Print("torch clicked, camera 10 units off: torch there " + (bool)torch + ", lit torch on " + litTorch.active);
        camera.transform.position = new Vector3(0, 0, 2);
        upFakel.OnMouseDown();
        Print("torch clicked, camera 2 units off: torch there " + (bool)torch + ", lit torch on " + litTorch.active + ", sound " + audioEnter.clip.name);

        // The tests show that energies above 10 burst and are dropped: here 10.5 and 30, at x 3
        // and 4, burst, while 5, 10 and 2 are kept.
        emitter.particles = new[] { Spark(1, 5f), Spark(2, 10f), Spark(3, 10.5f), Spark(4, 30f), Spark(5, 2f) };
        // One frame runs bursts.LateUpdate, which does the bursting.
        Play(FrameTime);
        Print("particles kept, energies: " + string.Join(", ", Array.ConvertAll(emitter.particles, kept => kept.energy)));
        // Instantiate names each clone after its source with "(Clone)" added, which is how the
        // explosions made here are found.
        Print("explosions made at: " + string.Join(", ", GameObject.scene.FindAll(made => made.name == "Explosion(Clone)").ConvertAll(made => made.transform.position)));

        Print("DeadLevel9.dead()");
        // The tests show DeadLevel9 asks for Load10 2 s after starting; 10 frames of 0.25 s cover
        // that.
        deadLevel9.StartCoroutine_Auto(deadLevel9.dead());
        Play(2.5f);
        Print("DeadLevel1.dead()");
        // DeadLevel1 asks for Load0-1 3 s after starting, so 3.5 s is played.
        deadLevel1.StartCoroutine_Auto(deadLevel1.dead());
        Play(3.5f);
        // A level that loads brings a clear screen.
        fade.alpha = 0f;
        Print("player over 50 units from the exit");
        // At 200 units the exit does nothing for these 4 frames.
        Play(1f);
        // At 40 units the exit starts its death routine, which the tests show asks for Load3 3 s
        // later, inside the 3.5 s played next.
        player.transform.position = new Vector3(0, 0, 160);
        Print("player 40 units from the exit");
        Play(3.5f);
    }

    static GameObject Make(string name, float x, float y, float z)
    {
        // Each object made joins GameObject.scene at once and stays there.
        GameObject made = new GameObject(name);
        made.transform.position = new Vector3(x, y, z);
        return made;
    }

    static T Add<T>(GameObject owner) where T : MonoBehaviour, new()
    {
        // Recording the script is what puts it in the Main and Start loops.
        T script = owner.AddComponent<T>();
        scripts.Add(script);
        return script;
    }

    static Collider Zone(string tag)
    {
        // Each call makes a new object that stays in the scene.
        GameObject zone = new GameObject("Zone");
        zone.tag = tag;
        return zone.AddComponent<Collider>();
    }

    static Particle Spark(float x, float energy)
    {
        return new Particle { position = new Vector3(x, 5, 0), energy = energy };
    }

    /// <summary>Calls a message by its name, as Unity does.</summary>
    static object Call(MonoBehaviour script, string message)
    {
        // A message name with no public method gives null, and the call then throws
        // NullReferenceException; a void method gives null back.
        return script.GetType().GetMethod(message).Invoke(script, null);
    }

    /// <summary>Plays frames: Update, LateUpdate and OnGUI on the scripts that have them, then prints a level asked for.</summary>
    static void Play(float seconds)
    {
        for (float played = 0; played < seconds; played += FrameTime) {
            // Time advances and coroutines resume before the scripts' Update, so a level asked for
            // by a coroutine is seen by the check below in the same frame.
            Host.Frame(FrameTime);
            // Update before LateUpdate before OnGUI, as Unity orders them within a frame.
            fade.Update();
            turner.Update();
            exit.Update();
            bursts.LateUpdate();
            fade.OnGUI();
            // A level is printed only when the name changes, so asking for the same level twice in
            // a row prints it once.
            if (Application.loadedLevelName != asked) {
                asked = Application.loadedLevelName;
                Print("level asked for: " + asked + " (fade alpha " + fade.alpha.ToString("F2") + ")");
            }
        }
    }

    static void Print(string text)
    {
        // Each line is stamped with the game time in seconds, with two decimals.
        Console.WriteLine(Time.time.ToString("F2").PadLeft(6) + " s  " + text);
    }
}
