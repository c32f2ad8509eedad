// Stand-in for Unity 4's physics: Collider and BoxCollider (world-axis-aligned boxes), Ray, RaycastHit,
// Physics.Raycast, and a Rigidbody the host integrates once per frame before Update.

namespace UnityEngine
{
    public enum ForceMode { Impulse = 1 }

    public struct Ray
    {
        Vector3 rayOrigin;
        Vector3 rayDirection;

        /// <summary>The direction is normalized.</summary>
        public Ray(Vector3 origin, Vector3 direction)
        {
            rayOrigin = origin;
            rayDirection = direction.normalized;
        }

        public Vector3 origin { get { return rayOrigin; } }
        public Vector3 direction { get { return rayDirection; } }

        public Vector3 GetPoint(float distance)
        {
            return rayOrigin + rayDirection * distance;
        }
    }

    /// <summary>Result of a raycast.</summary>
    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        public Collider collider { get; internal set; }
    }

    /// <summary>A collider without a shape of its own; it is never hit by a ray.</summary>
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;

        /// <summary>Distance along the ray to the entry point, when the ray enters the shape within maxDistance.</summary>
        internal virtual bool Intersect(Ray ray, float maxDistance, out float distance)
        {
            distance = 0f;
            return false;
        }
    }

    /// <summary>A box centred on the object: size in local units, scaled by lossyScale; the rotation is ignored.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = new Vector3(1f, 1f, 1f);

        internal override bool Intersect(Ray ray, float maxDistance, out float distance)
        {
            Vector3 scale = transform.lossyScale;
            Vector3 c = transform.position;
            Vector3 half = Vector3.Scale(size, scale) * 0.5f;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] mid = { c.x, c.y, c.z }, ext = { Mathf.Abs(half.x), Mathf.Abs(half.y), Mathf.Abs(half.z) };
            float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                float lo = mid[i] - ext[i], hi = mid[i] + ext[i];
                if (d[i] == 0f)
                {
                    if (o[i] < lo || o[i] > hi) exit = float.NegativeInfinity;
                    continue;
                }
                float t0 = (lo - o[i]) / d[i], t1 = (hi - o[i]) / d[i];
                enter = Mathf.Max(enter, Mathf.Min(t0, t1));
                exit = Mathf.Min(exit, Mathf.Max(t0, t1));
            }
            // A ray starting inside the box does not hit it, as in Unity.
            distance = enter;
            return enter >= 0f && enter <= exit && enter <= maxDistance;
        }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);

        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

        /// <summary>The nearest enabled collider on an active object in the mask's layers that the ray enters.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = new RaycastHit();
            bool found = false;
            foreach (Collider c in UnityHost.Live<Collider>())
            {
                float d;
                if (!c.enabled || !c.gameObject.activeInHierarchy || (layerMask & (1 << c.gameObject.layer)) == 0
                    || !c.Intersect(ray, maxDistance, out d) || (found && d >= hitInfo.distance))
                {
                    continue;
                }
                found = true;
                hitInfo = new RaycastHit { point = ray.GetPoint(d), distance = d, collider = c };
            }
            return found;
        }
    }

    /// <summary>
    /// A rigid body of mass 1 moved by the host once per frame before Update: gravity and velocity, unless asleep.
    /// </summary>
    public class Rigidbody : Component
    {
        bool sleeping;

        public Vector3 velocity { get; set; }
        public bool useGravity { get; set; } = true;

        /// <summary>An impulse (the only mode the game uses): adds force / mass to the velocity and wakes the body.</summary>
        public void AddForce(Vector3 force, ForceMode mode)
        {
            sleeping = false;
            velocity += force;
        }

        public void Sleep()
        {
            sleeping = true;
        }

        internal void HostStep(float deltaTime)
        {
            if (sleeping || !gameObject.activeInHierarchy) return;
            if (useGravity) velocity += Physics.gravity * deltaTime;
            transform.position += velocity * deltaTime;
        }
    }
}
