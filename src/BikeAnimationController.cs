using UnityEngine;

public class BikeAnimationController : MonoBehaviour
{

    public Animation animationComponent;
    public Animator animatorComponent;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        float h = Input.GetAxis("Horizontal");
        float v = Input.GetAxis("Vertical");

        // Positive horizontal input plays DriveRight and negative plays DriveLeft, as in
        // animateSteer; zero input starts no crossfade.
        if (h > 0.0f)
        {
            steerRight(h);
        }
        if (h < 0.0f)
        {
            steerLeft(h);
        }
    }

    public void animateIdel()
    {
        this.animationComponent.CrossFade("Idel");
    }
    public void animateReverse()
    {
        this.animationComponent.CrossFade("reverseAnimationClip");
    }
    /// <summary>
    /// A negative angle means left and a positive one means right. The speed value passed along is
    /// not read by steerLeft or steerRight, which only pick the clip.
    /// </summary>
    public void animateSteer(float steerAngle, float maximumSteer)
    {
        if (steerAngle < 0.0f)
        {
            // -ve means left
            if (steerAngle < maximumSteer)
            {
                steerLeft(-(steerAngle / maximumSteer));
            }
        }
        if (steerAngle > 0.0f)
        {
            // +ve means right
            if (steerAngle > -maximumSteer)
            {
                steerRight(steerAngle / maximumSteer);
            }
        }
    }
    private void steerLeft(float speed)
    {
        this.animationComponent.CrossFade("DriveLeft");
    }
    private void steerRight(float speed)
    {
        this.animationComponent.CrossFade("DriveRight");
    }
}
