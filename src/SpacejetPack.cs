/*
 * Chooses the jump, land, run and left or right idle clips each frame from a CharacterController's
 * velocity and grounded state. It also plays turn tweens when horizontal speed passes 0.2 either
 * way. A takeoff starts the jump clip once per jump through doJump, guarded by jumped. jumped is
 * cleared, together with jumping, on the first grounded frame. attack rewinds and blends its clip
 * on its own layer when called, and is not checked in Update. Start has to run first to cache the
 * transform and set the clip settings.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SpacejetPack : MonoBehaviour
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

    public bool jetPack;

    public bool jumped;

    public virtual void Start()
    {
        thisTransform = transform;
        animationTarget.wrapMode = WrapMode.Loop;
        // jump, jumpLand and attack play once and stop. attack sits on layer 3, above jumpLand on
        // layer 2, so an attack can show over a landing.
        animationTarget["jump"].wrapMode = WrapMode.Once;
        animationTarget["jumpLand"].wrapMode = WrapMode.Once;
        animationTarget["attack"].wrapMode = WrapMode.Once;
        animationTarget["run"].wrapMode = WrapMode.Loop;
        animationTarget["idleLeft"].wrapMode = WrapMode.Loop;
        animationTarget["idleRight"].wrapMode = WrapMode.Loop;
        animationTarget["jumpLand"].layer = 2;
        animationTarget["attack"].layer = 3;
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

    public virtual IEnumerator doJump()
    {
        jumped = true;
        animationTarget.Play("jump");
        // jumped is not cleared here; only the landing branch of Update resets it.
        yield return new WaitForSeconds(0.5f);
    }

    public virtual void attack()
    {
        // Setting time to 0 rewinds the clip, so each call starts the attack from the beginning.
        // Blend mixes it in without stopping the other clips.
        animationTarget["attack"].time = 0;
        shootGlow.Play();
        animationTarget.Blend("attack");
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
        // hor becomes 35 only when inwater is true and the controller is in the air; otherwise it
        // is 0.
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
        // Speeds within 0.2 of zero keep the previous facing, which later picks the idle clip.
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
        // Being in the air with nonzero vertical speed along the object's up axis counts as
        // jumping. jumped makes sure doJump starts once per jump and not on every frame.
        if (character.isGrounded != true && verticalVelocity != 0)
        {
            jumping = true;
            if (jumped!=true)
            {
                StartCoroutine(doJump());
            }
        }
        else if (jumping == true)
        {
            if (character.isGrounded == true)
            {
                // Landing resets both flags, so the next takeoff plays the jump clip again.
                animationTarget.CrossFade("jumpLand");
                jumping = false;
                jumped = false;
            }
        }
        else
        {
            // Any nonzero horizontal speed picks run. A facing other than 0 or 1 leaves the
            // current clip playing.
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
    }

    public virtual IEnumerator ApplyDamage()
    {
        // While takeDamage is false, further calls do nothing. The alpha drops to 0.3 for one
        // second and then goes back to 1.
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

    public SpacejetPack()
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
