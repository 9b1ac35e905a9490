// Stand-in for the Unity engine: colliders, contacts and rigidbodies; the host delivers contacts, nothing is simulated.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    public class WheelCollider : Collider
    {
        // Stand-in only: what the host has set this wheel on.
        public Collider ground;

        public bool GetGroundHit(out WheelHit hit)
        {
            bool touching = ground != null && ground.enabled && ground.gameObject.activeInHierarchy;
            hit = new WheelHit { collider = touching ? ground : null };
            return touching;
        }
    }

    public struct WheelHit
    {
        public Collider collider;
    }

    public class Collision
    {
        public Collider collider;
        public GameObject gameObject;
        public Vector3 relativeVelocity;
        public ContactPoint[] contacts = new ContactPoint[0];
    }

    public struct ContactPoint
    {
        public Collider thisCollider;
        public Collider otherCollider;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;
        public float mass = 1f;

        // Changes velocity by force / mass x deltaTime, unless kinematic.
        public void AddForce(Vector3 force)
        {
            if (!isKinematic) velocity += force / mass * Time.deltaTime;
        }
        public void AddRelativeForce(float x, float y, float z) { AddForce(transform.rotation * new Vector3(x, y, z)); }
        public void AddForceAtPosition(Vector3 force, Vector3 position) { AddForce(force); }
    }

    public class ConstantForce : Behaviour { }
    public struct Ray { }
}
