// Tests of the game's components, each built as the host builds a scene and driven through the
// engine stand-in's frames, trigger contacts and messages.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ComponentTests
{
    public ComponentTests()
    {
        // xUnit builds a new instance for each test, so every test starts with the engine's
        // objects, levels, PlayerPrefs, clock and level index cleared. This shared static state is
        // why the assembly turns off parallel tests.
        Engine.Reset();
    }

    static void Run(float seconds)
    {
        // Steps whole 60 Hz frames. Run(0.5f) runs 30 frames of 1/60 s and Run(2.9f) runs 174, so
        // Time.time moves by the given seconds, rounded to a frame.
        for (int i = 0; i < Math.Round(seconds * 60); i++) Engine.RunFrame(1 / 60f);
    }

    static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        // The console is restored in finally, so an action that throws does not leave later output
        // captured.
        try { action(); } finally { Console.SetOut(console); }
        return output.ToString();
    }

    /// <summary>
    /// A bare tagged collider with no behaviours, passed as the other body of Engine.Trigger.
    /// </summary>
    static Collider Body(string name, string tag)
    {
        GameObject obj = new GameObject(name);
        obj.tag = tag;
        return obj.AddComponent<Collider>();
    }

    static GameObject Child(string name, GameObject parent)
    {
        GameObject obj = new GameObject(name);
        obj.transform.parent = parent.transform;
        return obj;
    }

    /// <summary>
    /// The player as the components expect it. It has a CharacterController, which
    /// GetComponent&lt;Collider&gt; also finds because it is a Collider. It also has clips, two
    /// tweens found by name, and the children shooter and charMesh, which later lookups find
    /// through GameObject.Find.
    /// </summary>
    static GameObject Player()
    {
        GameObject dude = new GameObject("dude");
        dude.tag = "Player";
        dude.AddComponent<CharacterController>();
        dude.AddComponent<Animation>();
        dude.AddComponent<iTweenEvent>().tweenName = "turnRight";
        dude.AddComponent<iTweenEvent>().tweenName = "turnLeft";
        Child("shooter", dude).AddComponent<ParticleSystem>();
        Child("charMesh", dude).AddComponent<Renderer>();
        return dude;
    }

    static void Move(GameObject dude, float x, float y, bool grounded)
    {
        // Sets what the host's movement script would set, then runs one frame. A new behaviour
        // gets Awake, Start and Update in that same frame, so Update sees even the first Move.
        dude.GetComponent<CharacterController>().velocity = new Vector3(x, y, 0);
        dude.GetComponent<CharacterController>().isGrounded = grounded;
        Engine.RunFrame(1 / 60f);
    }

    public class Receiver : MonoBehaviour
    {
        /// <summary>
        /// Records each message in order. dontShoot also records whether its object was still
        /// active, which shows whether the message came before the hide.
        /// </summary>
        public string heard = "";
        public void snowball(int damage) { heard += "snowball " + damage; }
        public void shoot() { heard += "shoot;"; }
        public void dontShoot() { heard += "dontShoot while active " + gameObject.activeSelf + ";"; }
    }

    [Fact]
    public void ResizeHudAddsTheOffsetsOfEachMatchingWidthOnce()
    {
        // At width 1280 the test expects both the ipad and ipone6Plus offsets: x is 1 + 10 = 11,
        // scale x is 1 + 0.2 and scale y is 1 + 2 = 3. The second Awake, called after the frame's
        // own Awake, must not add them again. At 1024 only the ipad offset is expected, so y is 1.
        Screen.SetResolution(1280, 800, true);
        ResizeHud hud = new GameObject("hud").AddComponent<ResizeHud>();
        hud.ipadMoveX = 1;
        hud.ipadX = 0.2f;
        hud.ipone6PlusMoveX = 10;
        hud.ipone6PlusY = 2;
        Engine.RunFrame(0.1f);
        hud.Awake();
        Assert.Equal(11, hud.transform.localPosition.x);
        Assert.Equal(1.2f, hud.transform.localScale.x, 4);
        Assert.Equal(3, hud.transform.localScale.y);
        Screen.SetResolution(1024, 768, true);
        ResizeHud ipad = new GameObject("ipad").AddComponent<ResizeHud>();
        ipad.ipadMoveY = 1;
        ipad.ipone6PlusMoveY = 10;
        Engine.RunFrame(0.1f);
        Assert.Equal(1, ipad.transform.localPosition.y);
    }

    [Fact]
    public void RotaterTurnsAroundZByItsSpeedPerSecond()
    {
        new GameObject("spinner").AddComponent<Rotater>().rotateSpeed = 90;
        // At 90 degrees a second, 60 frames of 1/60 s give 90 degrees around z, which turns up (0,
        // 1, 0) into (-1, 0, 0).
        Run(1);
        Vector3 up = GameObject.Find("spinner").transform.up;
        Assert.Equal(-1, up.x, 3);
        Assert.Equal(0, up.y, 3);
    }

    static SpaceGuyAni SpaceGuy()
    {
        // The fields a scene would fill in are wired by hand here. The finds work because the
        // children are live.
        GameObject dude = Player();
        SpaceGuyAni ani = dude.AddComponent<SpaceGuyAni>();
        ani.animationTarget = dude.GetComponent<Animation>();
        ani.character = dude.GetComponent<CharacterController>();
        ani.shooter = GameObject.Find("shooter");
        ani.shootGlow = ani.shooter.GetComponent<ParticleSystem>();
        ani.charMesh = GameObject.Find("charMesh");
        return ani;
    }

    [Fact]
    public void SpaceGuyAniPlaysTheClipsOfItsMotion()
    {
        SpaceGuyAni ani = SpaceGuy();
        GameObject dude = ani.gameObject;
        Animation clips = ani.animationTarget;
        // Each Move is one frame. Moving right on the ground gives the turnRight tween and run.
        // Rising in the air gives jump. Landing while moving left gives jumpLand and turnLeft.
        // Standing still afterwards gives the left-facing idle.
        Move(dude, 1, 0, true);
        Assert.True(iTweenEvent.GetEvent(dude, "turnRight").played);
        Assert.True(clips.IsPlaying("run"));
        Move(dude, 0, 3, false);
        Assert.True(clips.IsPlaying("jump"));
        Assert.False(clips.IsPlaying("jumpLand"));
        Move(dude, -1, 0, true);
        Assert.True(clips.IsPlaying("jumpLand"));
        Assert.True(iTweenEvent.GetEvent(dude, "turnLeft").played);
        Move(dude, 0, 0, true);
        Assert.True(clips.IsPlaying("idleLeft"));
        Assert.False(clips.IsPlaying("idleRight"));
        // The stub's SetActive changes no child, so the shooter following the player must come
        // from SpaceGuyAni's own OnDisable and OnEnable.
        dude.SetActive(false);
        Assert.False(ani.shooter.activeSelf);
        dude.SetActive(true);
        Assert.True(ani.shooter.activeSelf);
    }

    [Fact]
    public void SpaceGuyAniAttacksSwimsAndBlinksOnDamage()
    {
        SpaceGuyAni ani = SpaceGuy();
        GameObject dude = ani.gameObject;
        ani.takeDamage = true;
        Move(dude, 0, 0, false);
        // attack arrives by message and waterSpeed by a direct call. The next frame is expected to
        // show the glow, the attack clip and hor at 35.
        dude.SendMessage("attack");
        ani.waterSpeed(1);
        Move(dude, 0, 0, false);
        Assert.True(ani.shootGlow.isPlaying);
        Assert.True(ani.animationTarget.IsPlaying("attack"));
        Assert.Equal(35, ani.hor);
        Renderer mesh = ani.charMesh.GetComponent<Renderer>();
        // Blink timeline from this damage at time t: alpha is 0.3 at once. A second hit at t + 0.5
        // still leaves alpha at 1 by t + 1.1. A fresh hit after that blinks again.
        dude.SendMessage("ApplyDamage");
        Assert.Equal(0.3f, mesh.material.color.a);
        Run(0.5f);
        dude.SendMessage("ApplyDamage");
        Run(0.6f);
        Assert.Equal(1, mesh.material.color.a);
        dude.SendMessage("ApplyDamage");
        Run(0.5f);
        Assert.Equal(0.3f, mesh.material.color.a);
    }

    [Fact]
    public void SpacejetPackStartsTheJumpClipOncePerJumpAndBlendsItsAttack()
    {
        GameObject dude = Player();
        SpacejetPack pack = dude.AddComponent<SpacejetPack>();
        Animation clips = pack.animationTarget = dude.GetComponent<Animation>();
        pack.character = dude.GetComponent<CharacterController>();
        pack.shooter = GameObject.Find("shooter");
        pack.shootGlow = pack.shooter.GetComponent<ParticleSystem>();
        // Each Move is one frame, and being airborne sets jumped. idleRight is then played by hand
        // on the same layer 0, which stops jump, and a second airborne frame must not restart
        // jump. Landing clears jumped, and the next rise plays jump again.
        Move(dude, 0, 3, false);
        Assert.True(pack.jumped);
        clips.Play("idleRight");
        Move(dude, 0, 3, false);
        Assert.False(clips.IsPlaying("jump"));
        Move(dude, 1, 0, true);
        Assert.False(pack.jumped);
        Move(dude, 0, 3, false);
        Assert.True(clips.IsPlaying("jump"));
        clips.Play("run");
        clips["attack"].time = 0.5f;
        // attack is expected to rewind the attack clip to 0 and blend it. Blend leaves other clips
        // playing in the stub, so run keeps playing too.
        pack.attack();
        Assert.Equal(0, clips["attack"].time);
        Assert.True(clips.IsPlaying("attack") && clips.IsPlaying("run"));
    }

    [Fact]
    public void SpawnPointDrawsThePlayerIconAtItsPosition()
    {
        SpawnPoint spawn = new GameObject("spawn").AddComponent<SpawnPoint>();
        spawn.transform.position = new Vector3(1, 2, 3);
        // Vector3.ToString formats with one decimal, which gives (1.0, 2.0, 3.0). Output captures
        // the line that Gizmos.DrawIcon prints.
        Assert.Contains("Player Icon.tif at (1.0, 2.0, 3.0)", Output(spawn.OnDrawGizmos));
    }

    [Fact]
    public void ReachingTheGoalStoresTheScoreCelebratesAndLoadsTheNextLevel()
    {
        // Level 0 builds nothing and level 1 builds an object named next, so Find can see the
        // load. After Reset, Application.loadedLevel is 0.
        Engine.AddLevel("first", () => { });
        Engine.AddLevel("second", () => new GameObject("next"));
        Collider dude = Player().GetComponent<Collider>();
        scoreKeeper keeper = dude.gameObject.AddComponent<scoreKeeper>();
        GameObject goal = new GameObject("goal");
        Collider collider = goal.AddComponent<Collider>();
        TriggerBasic trigger = goal.AddComponent<TriggerBasic>();
        trigger.otherEndScript = goal.AddComponent<beatLevel>();
        // Each effect list holds one child of the goal. Each child is hidden before the contact,
        // so the test can see when it is shown.
        GameObject[] confetti1 = { Child("c1", goal) }, confetti2 = { Child("c2", goal) }, lights = { Child("l", goal) };
        trigger.confetti1 = confetti1;
        trigger.confetti2 = confetti2;
        trigger.lightShow = lights;
        foreach (GameObject shown in new[] { confetti1[0], confetti2[0], lights[0] }) shown.SetActive(false);
        Engine.RunFrame(0.1f);
        // A contact with an untagged body is expected to change nothing, so the goal's collider
        // stays enabled.
        Engine.Trigger("OnTriggerEnter", goal, Body("crate", "Untagged"));
        Assert.True(collider.enabled);
        keeper.score = 40;
        Engine.Trigger("OnTriggerEnter", goal, dude);
        keeper.score = 60;
        // The first player contact stores 40 and disables the goal's collider. Engine.Trigger
        // skips a disabled collider, so this second contact with score 60 is not delivered and
        // PlayerPrefs keeps 40.
        Engine.Trigger("OnTriggerEnter", goal, dude);
        Assert.Equal(40, PlayerPrefs.GetInt("score"));
        Assert.False(collider.enabled);
        // This is shown without waiting, because StartCoroutine runs a routine to its first yield
        // at once.
        Assert.True(confetti1[0].activeSelf);
        // Times count from the contact at Time.time 0.1. The 3 s confetti is due at 3.1, so it is
        // hidden at 3.0 and shown at 3.2. The 4 s lights are due at 4.1 and shown at 4.2. The
        // level load is due at 5.1, so the level is still 0 at 4.2 and 1 at 5.2.
        Run(2.9f);
        Assert.False(confetti2[0].activeSelf);
        Run(0.2f);
        Assert.True(confetti2[0].activeSelf);
        Assert.False(lights[0].activeSelf);
        Run(1);
        Assert.True(lights[0].activeSelf);
        Assert.Equal(0, Application.loadedLevel);
        Run(1);
        Assert.Equal(1, Application.loadedLevel);
        Assert.NotNull(GameObject.Find("next"));
    }

    [Fact]
    public void ActivateBaddieWakesAndHidesItsEnemy()
    {
        GameObject cannon = new GameObject("cannon");
        Receiver gun = Child("gun", cannon).AddComponent<Receiver>();
        GameObject zone = new GameObject("zone");
        zone.AddComponent<Collider>();
        activateBaddie wake = zone.AddComponent<activateBaddie>();
        wake.baddie = cannon;
        wake.deactOnStart = wake.cannon = wake.canDeact = true;
        GameObject once = new GameObject("once");
        once.AddComponent<Collider>();
        once.AddComponent<activateBaddie>().baddie = new GameObject("enemy");
        Collider dude = Body("dude", "Player");
        // With deactOnStart set, the first frame is expected to hide the gun.
        Engine.RunFrame(0.1f);
        Assert.False(gun.gameObject.activeSelf);
        Engine.Trigger("OnTriggerEnter", zone, dude);
        // The once zone is expected to destroy itself on the player's contact. Engine.Trigger
        // sweeps destroyed objects before returning, so Find already gives null.
        Engine.Trigger("OnTriggerEnter", once, dude);
        Assert.True(gun.gameObject.activeSelf);
        Assert.Null(GameObject.Find("once"));
        Engine.Trigger("OnTriggerExit", zone, dude);
        // Entering sends shoot to the gun. Exiting sends dontShoot while the gun is still active,
        // and only then hides the cannon.
        Assert.Equal("shoot;dontShoot while active True;", gun.heard);
        Assert.False(cannon.activeSelf);
        // A body tagged destroyer leaving the zone is expected to destroy the zone itself.
        Engine.Trigger("OnTriggerExit", zone, Body("wall", "destroyer"));
        Assert.Null(GameObject.Find("zone"));
    }

    [Fact]
    public void ArmedBombBlowsUpAt1Point3SecondsAndIsGoneAt1Point8()
    {
        GameObject bomb = new GameObject("bomb");
        Animation clips = bomb.AddComponent<Animation>();
        armedBomb armed = bomb.AddComponent<armedBomb>();
        armed.particlePoof = new GameObject("blast");
        Renderer mesh = Child("mesh", bomb).AddComponent<Renderer>();
        armed.bombHide = mesh.gameObject;
        // Counting from time 0: at 1.2 s the armed clip plays and no blast exists. At 1.4 s the
        // blast clone, named with (Clone) by Instantiate, exists and the mesh is hidden. At 1.7 s
        // the bomb is still there, and at 1.9 s it is gone.
        Run(1.2f);
        Assert.True(clips.IsPlaying("armed"));
        Assert.Null(GameObject.Find("blast(Clone)"));
        Run(0.2f);
        Assert.NotNull(GameObject.Find("blast(Clone)"));
        Assert.False(mesh.enabled);
        Run(0.3f);
        Assert.NotNull(GameObject.Find("bomb"));
        Run(0.2f);
        Assert.Null(GameObject.Find("bomb"));
    }

    /// <summary>
    /// The overrides record which output the base class chooses, instead of switching audio.
    /// </summary>
    class TvOrPad : audioGamepadOneShot
    {
        public string path = "";
        public override void changeToTV() { path += "TV"; }
        public override void changeToGamePad() { path += "pad"; }
    }

    class TvOrPadNoTag : audioGamepadOneShotNoTag
    {
        public string path = "";
        public override void changeToTV() { path += "TV"; }
        public override void changeToGamePad() { path += "pad"; }
    }

    [Fact]
    public void TheAudioGamepadSettingPicksTheTvOrTheGamepad()
    {
        // Each object starts in the frame after it is added, so each reads the audioGamepad value
        // set just before that frame. unset reads 0 from GetInt and picks TV, the two created at 1
        // pick the pad, and the last, created at 0, picks TV. Start runs once, so later changes do
        // not move unset.
        TvOrPad unset = new GameObject("unset").AddComponent<TvOrPad>();
        Engine.RunFrame(0.1f);
        PlayerPrefs.SetInt("audioGamepad", 1);
        TvOrPad pad = new GameObject("pad").AddComponent<TvOrPad>();
        TvOrPadNoTag padNoTag = new GameObject("padNoTag").AddComponent<TvOrPadNoTag>();
        Engine.RunFrame(0.1f);
        PlayerPrefs.SetInt("audioGamepad", 0);
        TvOrPadNoTag tvNoTag = new GameObject("tvNoTag").AddComponent<TvOrPadNoTag>();
        Engine.RunFrame(0.1f);
        Assert.Equal("TV pad pad TV", string.Join(" ", unset.path, pad.path, padNoTag.path, tvNoTag.path));
    }

    [Fact]
    public void BadCrateBreaksOnlyForAnEnemyBolt()
    {
        AudioSource boom = new GameObject("boomSound").AddComponent<AudioSource>();
        GameObject crate = new GameObject("crate");
        crate.AddComponent<Collider>();
        crate.AddComponent<iTweenEvent>().tweenName = "pop";
        crate.AddComponent<badCrate>().explosion = new GameObject("explosion");
        Engine.RunFrame(0.1f);
        // A bolt tagged bolt must not break the crate. Half a second later the crate is still
        // there and the sound has not played.
        Engine.Trigger("OnTriggerEnter", crate, Body("shot", "bolt"));
        Run(0.5f);
        Assert.False(boom.isPlaying);
        Assert.NotNull(GameObject.Find("crate"));
        // An enemy bolt plays the sound, makes the explosion clone and plays the pop tween at
        // once. The crate is expected to go between 0.1 and 0.2 s later.
        Engine.Trigger("OnTriggerEnter", crate, Body("enemyShot", "badBolt"));
        Assert.True(boom.isPlaying);
        Assert.NotNull(GameObject.Find("explosion(Clone)"));
        Assert.True(iTweenEvent.GetEvent(crate, "pop").played);
        Run(0.1f);
        Assert.NotNull(GameObject.Find("crate"));
        Run(0.1f);
        Assert.Null(GameObject.Find("crate"));
    }

    [Fact]
    public void BlockBreakScoresOnlyWhenBrokenByFireBreath()
    {
        scoreKeeper keeper = Player().AddComponent<scoreKeeper>();
        GameObject poof = new GameObject("poof");
        GameObject hit = new GameObject("hit");
        hit.AddComponent<blockBreak>().particlePoof = poof;
        GameObject timed = new GameObject("timed");
        timed.AddComponent<blockBreak>().particlePoof = poof;
        Engine.RunFrame(0.1f);
        // Start is expected to tag the block breakBlock.
        Assert.Equal("breakBlock", hit.tag);
        // fireBreath scores 20 and breakBlock scores nothing, so the keeper ends at 20 after both.
        // hit goes between 0.05 and 0.15 s later, and timed goes between 4.15 and 4.25 s later.
        hit.SendMessage("fireBreath");
        timed.SendMessage("breakBlock");
        Assert.Equal(20, keeper.score);
        Run(0.05f);
        Assert.NotNull(GameObject.Find("hit"));
        Run(0.1f);
        Assert.Null(GameObject.Find("hit"));
        Run(4);
        Assert.NotNull(GameObject.Find("timed"));
        Run(0.1f);
        Assert.Null(GameObject.Find("timed"));
        Assert.Equal(20, keeper.score);
    }

    /// <summary>
    /// poof is found by name, so the test must create the poof object first. done is 0.5 for the
    /// bolt left to fade and 9 for the bolts that hit something.
    /// </summary>
    static bolt Bolt(string name, float done)
    {
        GameObject obj = new GameObject(name);
        obj.AddComponent<Collider>();
        bolt shot = obj.AddComponent<bolt>();
        shot.particlePoof = GameObject.Find("poof");
        shot.damage = 3;
        shot.done = done;
        return shot;
    }

    [Fact]
    public void BoltHurtsEnemiesBreaksBlocksAndFadesOtherwise()
    {
        AudioSource boom = new GameObject("boomSound2").AddComponent<AudioSource>();
        GameObject poof = new GameObject("poof");
        scoreKeeper keeper = Player().AddComponent<scoreKeeper>();
        GameObject block = new GameObject("block");
        Collider blockCollider = block.AddComponent<Collider>();
        block.AddComponent<blockBreak>().particlePoof = poof;
        GameObject enemy = new GameObject("enemy");
        enemy.tag = "miniBoss";
        Receiver hurt = enemy.AddComponent<Receiver>();
        Bolt("miss", 0.5f);
        Bolt("toEnemy", 9);
        Bolt("toBlock", 9);
        Engine.RunFrame(0.1f);
        // The miss hits an untagged wall. At Time.time 0.5 it is still there and silent; at 0.7 it
        // is gone and boomSound2 plays.
        Engine.Trigger("OnTriggerEnter", GameObject.Find("miss"), Body("wall", "Untagged"));
        Run(0.4f);
        Assert.False(boom.isPlaying);
        Assert.NotNull(GameObject.Find("miss"));
        Run(0.2f);
        Assert.True(boom.isPlaying);
        Assert.Null(GameObject.Find("miss"));
        // An enemy tagged miniBoss gets snowball with the bolt's damage of 3. The bolt is gone
        // once the trigger call sweeps.
        Engine.Trigger("OnTriggerEnter", GameObject.Find("toEnemy"), enemy.AddComponent<Collider>());
        Assert.Equal("snowball 3", hurt.heard);
        Assert.Null(GameObject.Find("toEnemy"));
        // Hitting a block collider is expected to break it through blockBreak, which brings the
        // player's keeper to 20, and to remove the bolt.
        Engine.Trigger("OnTriggerEnter", GameObject.Find("toBlock"), blockCollider);
        Assert.Equal(20, keeper.score);
        Assert.Null(GameObject.Find("toBlock"));
    }

    [Fact]
    public void IapMessengerReachesTheStoreWindowWhichStaysUnpaid()
    {
        StoreWindow store = new GameObject("StoreWindow").AddComponent<StoreWindow>();
        iapMessenger messenger = new GameObject("messenger").AddComponent<iapMessenger>();
        Engine.RunFrame(0.1f);
        // Both calls reach the stub StoreWindow, whose Debug.Log lines Output captures. Neither
        // call sets paid.
        string said = Output(() => { messenger.doPurchase(); messenger.doRestore(); });
        Assert.Contains("purchase was not made", said);
        Assert.Contains("nothing to restore", said);
        Assert.False(store.paid);
    }

    [Fact]
    public void LinkManagerOpensItsLink()
    {
        linkManager manager = new GameObject("link").AddComponent<linkManager>();
        // With no link set, the test expects the default link. Setting link changes what goToLink
        // opens.
        manager.goToLink();
        Assert.Equal("http://unity3d.com/", Application.openedURL);
        manager.link = "http://example.com/";
        manager.goToLink();
        Assert.Equal("http://example.com/", Application.openedURL);
    }

    static menuDeathManager Menu(Texture texture)
    {
        GameObject menu = new GameObject("menu");
        menuDeathManager manager = menu.AddComponent<menuDeathManager>();
        manager.txtr = texture;
        manager.txtrObj = Child("background", menu);
        manager.txtrObj.AddComponent<Renderer>();
        manager.retryPos = Child("retry", menu).transform;
        manager.exitPos = Child("exit", menu).transform;
        return manager;
    }

    [Fact]
    public void MenuDeathManagerFollowsTheStoresAnswer()
    {
        Texture alternate = new Texture();
        // There are three cases, and each menu is created after the store state is set. With no
        // StoreWindow the menu stays shown with its texture untouched. An unpaid store hides it. A
        // paid store shows it with the alternate texture, retry at y 0.09 and exit at -0.46.
        menuDeathManager alone = Menu(alternate);
        Engine.RunFrame(0.1f);
        Assert.True(alone.gameObject.activeSelf);
        Assert.Null(alone.txtrObj.GetComponent<Renderer>().material.mainTexture);
        StoreWindow store = new GameObject("StoreWindow").AddComponent<StoreWindow>();
        menuDeathManager unpaid = Menu(alternate);
        Engine.RunFrame(0.1f);
        Assert.False(unpaid.gameObject.activeSelf);
        store.paid = true;
        menuDeathManager paid = Menu(alternate);
        Engine.RunFrame(0.1f);
        Assert.True(paid.gameObject.activeSelf);
        Assert.Same(alternate, paid.txtrObj.GetComponent<Renderer>().material.mainTexture);
        Assert.Equal(0.09f, paid.retryPos.localPosition.y);
        Assert.Equal(-0.46f, paid.exitPos.localPosition.y);
    }

    [Fact]
    public void ShowLevelSurvivesALoadAndLogsTheNewLevel()
    {
        Engine.AddLevel("first", () => { });
        Engine.AddLevel("second", () => { });
        // The test expects showLevel to keep its object across the load and to log the new level's
        // name. scenery is a root object that is not kept, so Engine.Load removes it.
        new GameObject("logger").AddComponent<showLevel>();
        new GameObject("scenery");
        Engine.RunFrame(0.1f);
        Assert.Contains("Level Loaded: second", Output(() => Application.LoadLevel(1)));
        Assert.NotNull(GameObject.Find("logger"));
        Assert.Null(GameObject.Find("scenery"));
    }

    [Fact]
    public void TagChildsTagsOnlyTheDirectChildren()
    {
        // Only direct children are expected to get breakBlock. A Transform enumerates only its
        // direct children, and neither the parent nor the grandchild is tagged.
        GameObject parent = new GameObject("blocks");
        parent.AddComponent<tagChilds>();
        GameObject child = Child("block", parent);
        GameObject grandchild = Child("inner", child);
        Engine.RunFrame(0.1f);
        Assert.Equal("breakBlock", child.tag);
        Assert.Equal("Untagged", grandchild.tag);
        Assert.Equal("Untagged", parent.tag);
    }
}
