/*
 * Drives a character's Animation component from its CharacterController's velocity and grounded
 * state each frame. It picks among the jump, land, run and left or right idle clips, and plays
 * turn tweens when horizontal speed passes 0.2 either way. Start has to run before Update because
 * it caches the transform and sets the clips' wrap modes, layers and speeds. The attack coroutine
 * raises attackanim for 0.1 seconds so that Update plays the attack clip during that time.
 * ApplyDamage fades the mesh and blocks further damage for one second.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SpaceGuyAni : MonoBehaviour
{
    public bool takeDamage;

    public int hor;

    public GameObject charMesh;

    public bool inwater;

    public Animation animationTarget;

    public float maxForwardSpeed;

    public float maxBackwardSpeed;

    public float maxSidestepSpeed;

    public int facing;

    public CharacterController character;

    private Transform thisTransform;

    private bool jumping;

    private int minUpwardSpeed;

    public bool attackanim;

    public GameObject shooter;

    public ParticleSystem shootGlow;

    public virtual void Start()
    {
        thisTransform = transform;
        // Clips loop by default. jumpLand and attack play once on layer 2, above the looping base
        // clips, so they can override run or idle while they play.
        animationTarget.wrapMode = WrapMode.Loop;
        animationTarget["jumpLand"].wrapMode = WrapMode.Once;
        animationTarget["attack"].wrapMode = WrapMode.Once;
        animationTarget["run"].wrapMode = WrapMode.Loop;
        animationTarget["jumpLand"].layer = 2;
        animationTarget["attack"].layer = 2;
        animationTarget["jumpLand"].speed = 2f;
        animationTarget["attack"].speed = 5;
    }

    public virtual void OnEnable()
    {
        shooter.SetActive(true);
    }

    public virtual void OnDisable()
    {
        shooter.SetActive(false);
    }

    public virtual IEnumerator attack()
    {
        shootGlow.Play();
        attackanim = true;
        // Update checks attackanim every frame, so Play is called on the attack clip on each frame
        // inside this 0.1 second window.
        yield return new WaitForSeconds(0.1f);
        attackanim = false;
    }

    public virtual void waterSpeed(int waterSpeed)
    {
        inwater = true;
    }

    public virtual void fallSpeed()
    {
        inwater = false;
    }

    public virtual void Update()
    {
        // hor is 35 only while inwater is true and the controller is in the air. Every other case
        // sets it to 0.
        if (inwater==true)
        {
            if (character.isGrounded!=true)
            {
                hor = 35;
            }
            else if (character.isGrounded==true)
            {
                hor = 0;
            }
        }
        else
        {
            hor = 0;
        }
        // Speeds between -0.2 and 0.2 leave facing at its last value, and facing later chooses the
        // idle clip.
        if (character.velocity.x > 0.2f)
        {
            iTweenEvent.GetEvent(gameObject, "turnRight").Play();
            facing = 0;
        }
        if (character.velocity.x < -0.2f)
        {
            iTweenEvent.GetEvent(gameObject, "turnLeft").Play();
            facing = 1;
        }
        Vector3 velocity = character.velocity;
        Vector3 horizontalVelocity = velocity;
        horizontalVelocity.y = 0;
        float magVelocity = horizontalVelocity.magnitude;
        float verticalVelocity = Vector3.Dot(thisTransform.up, velocity);
        // Any frame in the air with nonzero vertical speed counts as a jump, measured along the
        // object's own up axis. The land clip plays on the first grounded frame after that. While
        // the character is in the air with zero vertical speed, no new clip is started.
        if (character.isGrounded != true && verticalVelocity != 0)
        {
            jumping = true;
            animationTarget.Play("jump");
        }
        else if (jumping == true)
        {
            if (character.isGrounded == true)
            {
                animationTarget.CrossFade("jumpLand");
                jumping = false;
            }
        }
        else
        {
            if (magVelocity > 0)
            {
                animationTarget.CrossFade("run");
            }
            else
            {
                if (facing == 0)
                {
                    animationTarget.CrossFade("idleRight");
                }
                else if (facing == 1)
                {
                    animationTarget.CrossFade("idleLeft");
                }
            }
        }
        if (attackanim == true)
        {
            animationTarget.Play("attack");
        }
    }

    public virtual IEnumerator ApplyDamage()
    {
        // takeDamage also works as an invulnerability gate: while it is false, calls do nothing.
        // The mesh alpha drops to 0.3 for one second and then goes back to 1.
        if (takeDamage == true)
        {
            Color color = charMesh.GetComponent<Renderer>().material.color;
            color.a = 0.3f;
            charMesh.GetComponent<Renderer>().material.color = color;
            takeDamage = false;
            yield return new WaitForSeconds(1);
            takeDamage = true;
            color = charMesh.GetComponent<Renderer>().material.color;
            color.a = 1;
            charMesh.GetComponent<Renderer>().material.color = color;
        }
    }

    public SpaceGuyAni()
    {
        maxForwardSpeed = 6;
        maxBackwardSpeed = 3;
        maxSidestepSpeed = 4;
        minUpwardSpeed = 2;
    }

    public void Main()
    {
    }
}
