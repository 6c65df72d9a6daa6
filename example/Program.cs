// Plays the host's part that Unity plays in the game: scenes are not written, so the two levels are
// built in code; frames run at 1/60 s, and the trigger contacts that Unity's physics would make are
// delivered by hand.
using System;
using UnityEngine;

// Runs the two levels without a Unity host: level 0 is built with the player, two breakable
// blocks, a bolt and a goal whose celebration objects start inactive, and level 1 with the player
// alone. After loading level 0 and one frame, it sends one bolt-to-block contact, then walks the
// player right frame by frame and sends the goal contact as it crosses x = 3. Frames repeat until
// the loaded level changes; the stored score is then printed.
const float frame = 1 / 60f;

GameObject Make(string name, Transform parent = null, bool active = true)
{
    GameObject obj = new GameObject(name);
    // Children matter on load: Engine.Load removes only root objects, and each removal takes its
    // children with it.
    obj.transform.parent = parent;
    obj.SetActive(active);
    return obj;
}

void Player()
{
    GameObject dude = Make("dude");
    dude.tag = "Player";
    dude.AddComponent<scoreKeeper>();
    SpaceGuyAni ani = dude.AddComponent<SpaceGuyAni>();
    ani.character = dude.AddComponent<CharacterController>();
    ani.animationTarget = dude.AddComponent<Animation>();
    ani.shooter = Make("shooter", dude.transform);
    ani.shootGlow = ani.shooter.AddComponent<ParticleSystem>();
    ani.charMesh = Make("charMesh", dude.transform);
    ani.charMesh.AddComponent<Renderer>();
    // Both tweens sit on the one player; iTweenEvent.GetEvent tells them apart by tweenName.
    dude.AddComponent<iTweenEvent>().tweenName = "turnRight";
    dude.AddComponent<iTweenEvent>().tweenName = "turnLeft";
}

Engine.AddLevel("Level 0", () =>
{
    Player();
    Make("boomSound2").AddComponent<AudioSource>();
    GameObject poof = Make("poof");
    GameObject blocks = Make("blocks");
    blocks.AddComponent<tagChilds>();
    for (int i = 0; i < 2; i++)
    {
        GameObject block = Make("block" + i, blocks.transform);
        block.AddComponent<Collider>();
        block.AddComponent<blockBreak>().particlePoof = poof;
    }
    GameObject shot = Make("bolt");
    shot.AddComponent<Collider>();
    shot.AddComponent<bolt>().particlePoof = poof;
    GameObject goal = Make("goal");
    goal.transform.position = new Vector3(3, 0, 0);
    goal.AddComponent<Collider>();
    TriggerBasic trigger = goal.AddComponent<TriggerBasic>();
    trigger.otherEndScript = goal.AddComponent<beatLevel>();
    trigger.confetti1 = new[] { Make("confetti1", goal.transform, false) };
    trigger.confetti2 = new[] { Make("confetti2", goal.transform, false) };
    trigger.lightShow = new[] { Make("lights", goal.transform, false) };
    Make("levelLogger").AddComponent<showLevel>();
});
Engine.AddLevel("Level 1", Player);

Application.LoadLevel(0);
// This first frame gives the new behaviours Awake, OnEnable and Start before any contact arrives.
Engine.RunFrame(frame);
Engine.Trigger("OnTriggerEnter", GameObject.Find("bolt"), GameObject.Find("block0").GetComponent<Collider>());
while (Application.loadedLevel == 0)
{
    // The player runs right, as its movement script (not in these files) would move it.
    GameObject dude = GameObject.Find("dude");
    CharacterController body = dude.GetComponent<CharacterController>();
    body.velocity = new Vector3(2, 0, 0);
    body.isGrounded = true;
    float x = dude.transform.position.x;
    dude.transform.position = new Vector3(x + 2 * frame, 0, 0);
    // Each frame adds 2/60 ≈ 0.033 to x, so this test is true on one frame only: the first one
    // where x reaches 3.
    if (x < 3 && x + 2 * frame >= 3) Engine.Trigger("OnTriggerEnter", GameObject.Find("goal"), body);
    Engine.RunFrame(frame);
}
// GetInt gives 0 if "score" was never stored.
Console.WriteLine("Stored score: " + PlayerPrefs.GetInt("score") + "; loaded level: " + Application.loadedLevelName);
