// Stand-in for Unity's physics (not the engine): a body keeps its velocity, forces change it and gravity pulls it unless it
// is kinematic; each fixed step (while autoSimulation is on) and each PhysicsScene.Simulate moves the bodies of its world (a
// scene made with LocalPhysicsMode.Physics3D has its own) and raises OnTrigger/OnCollision Enter, Stay and Exit on both objects
// where a sphere collider of a body meets a box or sphere collider; a solid one stops the sphere's way into it. Bodies do not
// turn. Raycasts test only box colliders (a plain box test), nothing else is ever hit.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }

    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;

        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);
        /// <summary>When on, the player steps the main world after each FixedUpdate.</summary>
        public static bool autoSimulation { get; set; } = true;

        /// <summary>The colliders and bodies made so far.</summary>
        internal static readonly List<Component> teile = new List<Component>();
        /// <summary>The pairs of colliders that touched at their world's last step.</summary>
        internal static readonly HashSet<(Collider, Collider)> kontakte = new HashSet<(Collider, Collider)>();

        /// <summary>The world a scene's objects live in: its own (by handle) or the main one (0).</summary>
        internal static int Welt(Scene s) => Scenes.Get(s.m_Handle)?.ownPhysics == true ? s.m_Handle : 0;

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) => Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            var hits = RaycastAll(ray, maxDistance, layerMask);
            hitInfo = default;
            if (hits.Length == 0) return false;
            hitInfo = hits[0];
            foreach (var h in hits) if (h.distance < hitInfo.distance) hitInfo = h;
            return true;
        }

        public static RaycastHit[] RaycastAll(Ray ray) => RaycastAll(ray, float.PositiveInfinity, DefaultRaycastLayers);
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) => RaycastAll(ray, maxDistance, DefaultRaycastLayers);

        /// <summary>Every enabled, active BoxCollider on the layers that the ray passes within maxDistance.</summary>
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
        {
            var hits = new List<RaycastHit>();
            foreach (var box in Object.FindObjectsOfType<BoxCollider>())
            {
                if (!box.enabled || (layerMask & (1 << box.gameObject.layer)) == 0) continue;
                if (box.IntersectRay(ray, out float distance) && distance <= maxDistance)
                {
                    hits.Add(new RaycastHit { collider = box, distance = distance, point = ray.GetPoint(distance) });
                }
            }
            return hits.ToArray();
        }

        /// <summary>True when a box collider on the layers lies within radius of position.</summary>
        public static bool CheckSphere(Vector3 position, float radius, int layerMask)
        {
            foreach (var box in Object.FindObjectsOfType<BoxCollider>())
            {
                if (!box.enabled || (layerMask & (1 << box.gameObject.layer)) == 0) continue;
                if (Vector3.Distance(box.ClosestPoint(position), position) <= radius) return true;
            }
            return false;
        }
    }

    /// <summary>A physics world: the main one or a scene's own.</summary>
    public struct PhysicsScene
    {
        internal int welt;

        /// <summary>One step: the world's moving bodies go on by their velocity, in pieces of at most 5 cm, each
        /// pushed out of the solid colliders it meets; then the pairs that began, go on or ended touching are told.</summary>
        public bool Simulate(float step)
        {
            int w = welt;
            Physics.teile.RemoveAll(c => c.destroyed);
            var hier = Physics.teile.Where(c => c.gameObject.activeInHierarchy && Physics.Welt(c.gameObject.scene) == w).ToArray();
            var teile = hier.OfType<Collider>().Where(c => c.enabled).ToArray();
            foreach (var rb in hier.OfType<Rigidbody>())
            {
                if (rb.isKinematic) continue;
                rb.velocity += (rb.kraft + (rb.useGravity ? Physics.gravity : Vector3.zero)) * step;
                rb.kraft = Vector3.zero;
                int n = (int)Math.Ceiling(rb.velocity.magnitude * step / 0.05f);
                var kugeln = teile.OfType<SphereCollider>().Where(s => !s.isTrigger && s.attachedRigidbody == rb).ToArray();
                var feste = kugeln.Length == 0 ? kugeln : teile.Where(b => !b.isTrigger && !(b is CharacterController) && b.attachedRigidbody != rb).ToArray();
                for (int i = 0; i < n; i++)
                {
                    rb.transform.position += rb.velocity * (step / n);
                    foreach (var s in kugeln)
                        foreach (var b in feste)
                        {
                            Vector3 m = s.Mitte, p = b is BoxCollider k ? k.ClosestPoint(m) : ((SphereCollider)b).Mitte;
                            float r = s.Radius + (b is SphereCollider t ? t.Radius : 0f), d = Vector3.Distance(m, p);
                            if (d > r || d == 0f) continue;
                            Vector3 normal = (m - p) / d;
                            rb.transform.position += normal * (r - d);
                            rb.velocity -= normal * Math.Min(0f, Vector3.Dot(rb.velocity, normal));
                        }
                }
            }
            var jetzt = new HashSet<(Collider, Collider)>();
            foreach (var a in teile.Where(a => a.attachedRigidbody != null))
                foreach (var b in teile)
                    if (b.attachedRigidbody != a.attachedRigidbody && Collider.Beruehrt(a, b))
                        jetzt.Add(a.GetHashCode() < b.GetHashCode() ? (a, b) : (b, a));
            foreach (var paar in Physics.kontakte.Where(p => !p.Item1 || !p.Item2 || Physics.Welt(p.Item1.gameObject.scene) == w && !jetzt.Contains(p)).ToArray())
            {
                Physics.kontakte.Remove(paar);
                if (paar.Item1 && paar.Item2) Melden(paar.Item1, paar.Item2, "Exit");
            }
            foreach (var paar in jetzt) Melden(paar.Item1, paar.Item2, Physics.kontakte.Add(paar) ? "Enter" : "Stay");
            return true;
        }

        static void Melden(Collider a, Collider b, string wie)
        {
            bool ausloeser = a.isTrigger || b.isTrigger;
            foreach (var (x, y) in new[] { (a, b), (b, a) })
                foreach (var mb in x.GetComponents<MonoBehaviour>())
                    LifeCycle.CallByName(mb, (ausloeser ? "OnTrigger" : "OnCollision") + wie,
                        ausloeser ? (object)y : new Collision { contacts = new[] { new ContactPoint { otherCollider = y } } });
        }
    }

    public static class PhysicsSceneExtensions
    {
        public static PhysicsScene GetPhysicsScene(this Scene scene) => new PhysicsScene { welt = Physics.Welt(scene) };
    }

    public class Rigidbody : Component
    {
        bool kinematisch;
        /// <summary>The acceleration that the forces added since the last step give.</summary>
        internal Vector3 kraft;

        public Vector3 velocity { get; set; }
        public float mass { get; set; } = 1f;
        public bool useGravity { get; set; } = true;
        /// <summary>Set on, the body stops (forces and velocity are dropped) and moves only as the code moves it.</summary>
        public bool isKinematic { get => kinematisch; set { kinematisch = value; if (value) { velocity = kraft = Vector3.zero; } } }
        public bool freezeRotation { get; set; }

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (kinematisch) return;
            if (mode == ForceMode.Force || mode == ForceMode.Impulse) force /= mass;
            if (mode == ForceMode.Force || mode == ForceMode.Acceleration) kraft += force;
            else velocity += force;
        }
        public void AddRelativeForce(Vector3 force, ForceMode mode = ForceMode.Force) => AddForce(transform.TransformDirection(force), mode);
        public void AddRelativeForce(float x, float y, float z) => AddRelativeForce(new Vector3(x, y, z));
        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force) => AddForce(force, mode);
        public void AddTorque(Vector3 torque) { }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent) if (t.GetComponent<Rigidbody>() is Rigidbody r && r) return r;
                return null;
            }
        }

        /// <summary>A sphere touching a sphere or a box (boxes never touch each other here).</summary>
        internal static bool Beruehrt(Collider a, Collider b)
        {
            if (a is BoxCollider) (a, b) = (b, a);
            if (!(a is SphereCollider s)) return false;
            Vector3 m = s.Mitte;
            return b is SphereCollider t ? Vector3.Distance(m, t.Mitte) <= s.Radius + t.Radius + 0.001f
                : b is BoxCollider k && Vector3.Distance(k.ClosestPoint(m), m) <= s.Radius + 0.001f;
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        internal Vector3 Mitte => transform.TransformPoint(center);
        internal float Radius { get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); } }
    }

    /// <summary>A box (center and size in the object's own space), the one shape the stand-in's raycasts test.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = new Vector3(1f, 1f, 1f);

        internal bool IntersectRay(Ray ray, out float distance)
        {
            distance = 0f;
            if (gameObject == null || !gameObject.activeInHierarchy) return false;
            Vector3 o = transform.InverseTransformPoint(ray.origin);
            Vector3 d = transform.InverseTransformPoint(ray.origin + ray.direction) - o;
            Vector3 min = center - size * 0.5f, max = center + size * 0.5f;
            float tMin = 0f, tMax = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                float oi = i == 0 ? o.x : i == 1 ? o.y : o.z;
                float di = i == 0 ? d.x : i == 1 ? d.y : d.z;
                float lo = i == 0 ? min.x : i == 1 ? min.y : min.z;
                float hi = i == 0 ? max.x : i == 1 ? max.y : max.z;
                if (Math.Abs(di) < 1e-9f)
                {
                    if (oi < lo || oi > hi) return false;
                    continue;
                }
                float t1 = (lo - oi) / di, t2 = (hi - oi) / di;
                if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
                tMin = Math.Max(tMin, t1);
                tMax = Math.Min(tMax, t2);
                if (tMin > tMax) return false;
            }
            distance = tMin;          // the ray's direction is normalized, so t is a distance in world units
            return true;
        }

        internal Vector3 ClosestPoint(Vector3 worldPoint)
        {
            Vector3 p = transform.InverseTransformPoint(worldPoint);
            Vector3 min = center - size * 0.5f, max = center + size * 0.5f;
            var q = new Vector3(Mathf.Clamp(p.x, min.x, max.x), Mathf.Clamp(p.y, min.y, max.y), Mathf.Clamp(p.z, min.z, max.z));
            return transform.TransformPoint(q);
        }
    }

    public class CharacterController : Collider
    {
        /// <summary>Moves the transform by motion; there is nothing to collide with.</summary>
        public CollisionFlags Move(Vector3 motion)
        {
            transform.position = transform.position + motion;
            return CollisionFlags.None;
        }
    }

    [Flags]
    public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

    public struct Ray
    {
        Vector3 dir;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            dir = direction.normalized;
        }

        public Vector3 origin { get; set; }
        public Vector3 direction { get => dir; set => dir = value.normalized; }
        public Vector3 GetPoint(float distance) => origin + dir * distance;
        public override string ToString() => "Origin: " + origin + ", Dir: " + dir;
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
    }

    /// <summary>What OnCollision messages get: the other collider.</summary>
    public class Collision
    {
        public ContactPoint[] contacts { get; internal set; } = new ContactPoint[0];
    }

    public struct ContactPoint
    {
        public Collider otherCollider { get; internal set; }
    }
}
