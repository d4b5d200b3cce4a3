/*
 * Stand-in for Unity's 2D physics and camera, plain rather than a physics engine: fixed steps move
 * Dynamic bodies under gravity and forces and Kinematic bodies by their velocity; axis-aligned
 * colliders report OnCollisionEnter2D when a pair starts to overlap, and a Dynamic body is kept out
 * of what it meets along the axis of least overlap, losing its velocity into it (no bounce);
 * Raycast at a point, OverlapCircleAll, SpringJoint2D, OnMouseDown, an orthographic Camera, and a
 * 3D Physics.Raycast that finds nothing (the game has no 3D colliders).
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Bodies move only in position, with no rotation, friction or bounce, while Unity's bodies
    /// also turn and rebound. Every collider is treated as an upright box or circle, and contacts
    /// are found by testing each pair.
    /// </summary>
    public enum RigidbodyType2D { Dynamic, Kinematic, Static }

    public class Rigidbody2D : Component
    {
        public RigidbodyType2D bodyType = RigidbodyType2D.Dynamic;
        public Vector2 velocity;
        public float mass = 1f;
        public float gravityScale = 1f;
        Vector2 force;

        public void AddForce(Vector2 f) { force += f; }

        internal void Step(float dt)
        {
            if (bodyType == RigidbodyType2D.Dynamic)
                velocity += force / mass * dt + Physics2D.gravity * gravityScale * dt;
            force = Vector2.zero;
            // Only the position changes here, so a body never spins. Unity also integrates angular
            // velocity and moves Kinematic bodies through MovePosition.
            if (bodyType != RigidbodyType2D.Static) transform.position += (Vector3)(velocity * dt);
        }
    }

    public abstract class Collider2D : Behaviour
    {
        public Vector2 offset;

        internal abstract Vector2 HalfSize { get; }
        internal Vector2 Centre { get { return (Vector2)transform.position + offset; } }
        internal bool IsCircle { get { return this is CircleCollider2D; } }

        public Rigidbody2D attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody2D body = t.GetComponent<Rigidbody2D>();
                    if (body != null) return body;
                }
                return null;
            }
        }

        internal bool Contains(Vector2 p)
        {
            Vector2 d = p - Centre;
            if (IsCircle) return d.sqrMagnitude <= HalfSize.x * HalfSize.x;
            return Math.Abs(d.x) <= HalfSize.x && Math.Abs(d.y) <= HalfSize.y;
        }

        /// <summary>Distance from a point to the nearest point of the shape (0 inside).</summary>
        internal float DistanceTo(Vector2 p)
        {
            Vector2 d = p - Centre;
            if (IsCircle) return Math.Max(0, d.magnitude - HalfSize.x);
            float dx = Math.Max(0, Math.Abs(d.x) - HalfSize.x), dy = Math.Max(0, Math.Abs(d.y) - HalfSize.y);
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        /// <summary>
        /// The half size ignores the transform's scale and rotation, unlike Unity, whose box
        /// collider scales and turns with its object.
        /// </summary>
        internal override Vector2 HalfSize { get { return size / 2; } }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal override Vector2 HalfSize { get { return new Vector2(radius, radius); } }
    }

    public class PolygonCollider2D : Collider2D
    {
        /// <summary>
        /// Any polygon counts here as a 1 by 1 box around its centre, whatever its points. Unity
        /// uses the polygon's own path.
        /// </summary>
        internal override Vector2 HalfSize { get { return new Vector2(0.5f, 0.5f); } }
    }

    public struct ContactPoint2D
    {
        public Vector2 point;
    }

    public class Collision2D
    {
        public Collider2D collider;
        public GameObject gameObject { get { return collider.gameObject; } }
        public ContactPoint2D[] contacts;
        public Vector2 relativeVelocity;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Vector2 point;
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public class SpringJoint2D : Component
    {
        public Vector2 anchor;
        public Vector2 connectedAnchor;
        public Rigidbody2D connectedBody;

        internal void Pull(float dt)
        {
            if (connectedBody == null) return;
            Vector2 goal = transform.TransformPoint(anchor);
            Vector2 now = connectedBody.transform.TransformPoint(connectedAnchor);
            // The connected body is given just the velocity that closes the whole gap in one step.
            // Unity's SpringJoint2D instead applies a damped spring force set by distance,
            // frequency and damping ratio, and acts on both bodies.
            connectedBody.velocity = (goal - now) / dt;
        }
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        static readonly HashSet<int> ignoredLayers = new HashSet<int>();
        static HashSet<(int, int)> touching = new HashSet<(int, int)>(), blocking = new HashSet<(int, int)>();
        /// <summary>How far apart two shapes may be and still touch, so that a body pushed out to
        /// the surface stays in contact.</summary>
        const float Skin = 1e-4f;

        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
        {
            int key = Math.Min(layer1, layer2) * 32 + Math.Max(layer1, layer2);
            if (ignore) ignoredLayers.Add(key); else ignoredLayers.Remove(key);
        }

        internal static void Reset() { touching.Clear(); blocking.Clear(); }

        static List<T> Live<T>() where T : Component
        {
            var list = new List<T>();
            foreach (GameObject go in Engine.SceneObjects())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (c is T t && !(t is Behaviour b && !b.enabled)) list.Add(t);
            return list;
        }

        static bool Overlap(Collider2D a, Collider2D b)
        {
            if (b.IsCircle) return a.DistanceTo(b.Centre) <= b.HalfSize.x + Skin;
            if (a.IsCircle) return b.DistanceTo(a.Centre) <= a.HalfSize.x + Skin;
            Vector2 d = a.Centre - b.Centre;
            return Math.Abs(d.x) <= a.HalfSize.x + b.HalfSize.x + Skin && Math.Abs(d.y) <= a.HalfSize.y + b.HalfSize.y + Skin;
        }

        static bool Moves(Rigidbody2D body) { return body != null && body.bodyType != RigidbodyType2D.Static; }

        internal static void Step(float dt)
        {
            foreach (SpringJoint2D joint in Live<SpringJoint2D>()) joint.Pull(dt);
            foreach (Rigidbody2D body in Live<Rigidbody2D>()) body.Step(dt);

            List<Collider2D> colliders = Live<Collider2D>();
            var now = new HashSet<(int, int)>();
            var starts = new List<(Collider2D, Collider2D, Vector2)>();
            var blocks = new List<(Collider2D, Collider2D, (int, int))>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (!Overlap(a, b)) continue;
                    var key = (Math.Min(a.id, b.id), Math.Max(a.id, b.id));
                    now.Add(key);
                    int layers = Math.Min(a.gameObject.layer, b.gameObject.layer) * 32 + Math.Max(a.gameObject.layer, b.gameObject.layer);
                    if (ignoredLayers.Contains(layers)) continue;
                    // A Kinematic body meeting a Static or Kinematic collider raises
                    // OnCollisionEnter2D here. By default, Unity reports those pairs only when
                    // full kinematic contacts are enabled.
                    if (!touching.Contains(key) && (Moves(a.attachedRigidbody) || Moves(b.attachedRigidbody)))
                        starts.Add((a, b, (b.attachedRigidbody?.velocity ?? Vector2.zero) - (a.attachedRigidbody?.velocity ?? Vector2.zero)));
                    // A pair that already touched without blocking (a body turned Dynamic inside
                    // another collider) does not hold the body.
                    if (!touching.Contains(key) || blocking.Contains(key)) blocks.Add((a, b, key));
                }
            touching = now;
            blocking = new HashSet<(int, int)>();
            foreach (var (a, b, key) in blocks)
                if (Block(a, b)) blocking.Add(key);
            foreach (var (a, b, velocity) in starts)
            {
                var contact = new[] { new ContactPoint2D { point = MiddleOfOverlap(a, b) } };
                Engine.SendToObject(a.gameObject, "OnCollisionEnter2D", new Collision2D { collider = b, contacts = contact, relativeVelocity = velocity });
                Engine.SendToObject(b.gameObject, "OnCollisionEnter2D", new Collision2D { collider = a, contacts = contact, relativeVelocity = -velocity });
            }
        }

        static bool Dynamic(Rigidbody2D body) { return body != null && body.bodyType == RigidbodyType2D.Dynamic; }

        /// <summary>Moves the Dynamic side (each half way when both are) out of the other along the
        /// axis of least overlap; true when a body was moved.</summary>
        static bool Block(Collider2D a, Collider2D b)
        {
            Rigidbody2D ra = a.attachedRigidbody, rb = b.attachedRigidbody;
            if (ra == rb || !Dynamic(ra) && !Dynamic(rb)) return false;
            Vector2 d = a.Centre - b.Centre;
            float ox = a.HalfSize.x + b.HalfSize.x - Math.Abs(d.x), oy = a.HalfSize.y + b.HalfSize.y - Math.Abs(d.y);
            Vector2 away = ox < oy ? new Vector2(d.x < 0 ? -1 : 1, 0) : new Vector2(0, d.y < 0 ? -1 : 1);
            float depth = Math.Max(0, Math.Min(ox, oy)) * (Dynamic(ra) && Dynamic(rb) ? 0.5f : 1);
            if (Dynamic(ra)) Push(ra, away, depth);
            if (Dynamic(rb)) Push(rb, -away, depth);
            return true;
        }

        static void Push(Rigidbody2D body, Vector2 away, float depth)
        {
            body.transform.position += (Vector3)(away * depth);
            float into = body.velocity.x * away.x + body.velocity.y * away.y;
            if (into < 0) body.velocity -= away * into;
        }

        static Vector2 MiddleOfOverlap(Collider2D a, Collider2D b)
        {
            Vector2 amin = a.Centre - a.HalfSize, amax = a.Centre + a.HalfSize, bmin = b.Centre - b.HalfSize, bmax = b.Centre + b.HalfSize;
            return new Vector2((Math.Max(amin.x, bmin.x) + Math.Min(amax.x, bmax.x)) / 2, (Math.Max(amin.y, bmin.y) + Math.Min(amax.y, bmax.y)) / 2);
        }

        /// <summary>With a zero direction: the first enabled collider containing the point.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            // The direction is always ignored, so this only tests the point. Unity casts a ray
            // along the direction and only checks the point itself when the direction is zero.
            Collider2D hit = Live<Collider2D>().FirstOrDefault(c => c.Contains(origin));
            return new RaycastHit2D { collider = hit, point = origin };
        }

        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius)
        {
            return Live<Collider2D>().Where(c => c.DistanceTo(point) <= radius).ToArray();
        }

        internal static void MouseDown(Vector2 screen)
        {
            Camera cam = Camera.main;
            if (cam == null) return;
            Collider2D hit = Raycast(cam.ScreenToWorldPoint(screen), Vector2.zero).collider;
            if (hit != null) Engine.SendToObject(hit.gameObject, "OnMouseDown");
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.SceneObjects())
                    if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() is Camera c && c.enabled) return c;
                return null;
            }
        }

        float UnitsPerPixel { get { return 2 * orthographicSize / Screen.height; } }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            // Camera rotation is ignored, as if the camera always faced forward. Unity applies the
            // camera's full transform.
            return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / UnitsPerPixel + Screen.width / 2f, (p.y - c.y) / UnitsPerPixel + Screen.height / 2f, p.z - c.z);
        }

        public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(p), Vector3.forward); }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            // This always reports no hit. Unity returns any 3D collider on the ray.
            return false;
        }
    }
}
