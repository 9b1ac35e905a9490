// Stand-in for Unity's Standard Assets camera rig: AutoCam follows its target, damped over time.
using UnityEngine;

namespace UnityStandardAssets.Cameras
{
    public class AutoCam : MonoBehaviour
    {
        Transform target;
        float moveSpeed = 3f;
        float turnSpeed = 1f;

        public void SetTarget(Transform newTarget)
        {
            target = newTarget;
        }

        // Moves toward the target's position and turns toward its heading.
        void LateUpdate()
        {
            if (!target)
                return;
            transform.position = Vector3.Lerp(transform.position, target.position, moveSpeed * Time.deltaTime);
            transform.rotation = Quaternion.Lerp(transform.rotation, target.rotation, turnSpeed * Time.deltaTime);
        }
    }
}
