// Stand-in for the Unity engine, not Unity's code: 2D bodies and box colliders, a step that moves and stops them,
// the contacts that begin, and rays.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode2D { Force, Impulse }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1, gravityScale = 1;

        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force) => velocity += force / mass * (mode == ForceMode2D.Impulse ? 1 : Time.deltaTime);
        // Bodies here do not rotate, so a relative force is a plain one.
        public void AddRelativeForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force) => AddForce(force, mode);
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        public abstract Bounds bounds { get; }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1), offset;
        public override Bounds bounds => new Bounds((Vector2)transform.position + offset, size);
    }

    public struct Bounds
    {
        public Vector3 center, size;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
        public Vector3 extents => size / 2;
        public Vector3 min => center - extents;
        public Vector3 max => center + extents;
    }

    public class Collision2D
    {
        public Collider2D collider { get; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
        internal Collision2D(Collider2D other) { collider = other; }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public float distance;
        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public static class Physics2D
    {
        // How far inside a box counts as inside it, and how near as touching.
        const float Skin = 1e-4f;
        static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

        internal static void Clear() => contacts.Clear();

        static List<Collider2D> Colliders() => Host.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider2D>()).Where(c => c.enabled).ToList();

        // The nearest collider whose inside the segment enters; from inside one, it is hit at 0. Triggers count.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            RaycastHit2D hit = default;
            foreach (Collider2D c in Colliders())
            {
                Bounds b = c.bounds;
                float enter = 0, exit = distance;
                if (Clip(origin.x, direction.x, b.min.x, b.max.x, ref enter, ref exit) && Clip(origin.y, direction.y, b.min.y, b.max.y, ref enter, ref exit) && (!hit || enter < hit.distance))
                {
                    hit = new RaycastHit2D { collider = c, distance = enter };
                }
            }
            return hit;
        }

        // Narrows enter..exit to where the ray is strictly between min and max on one axis.
        static bool Clip(float o, float d, float min, float max, ref float enter, ref float exit)
        {
            if (d == 0)
            {
                return o > min + Skin && o < max - Skin;
            }
            float a = (min + Skin - o) / d, b = (max - Skin - o) / d;
            enter = Math.Max(enter, Math.Min(a, b));
            exit = Math.Min(exit, Math.Max(a, b));
            return enter < exit;
        }

        // Gravity, then each body moves along x and then y; then the contacts that begin are told to both objects.
        internal static void Step(float dt)
        {
            List<Collider2D> colliders = Colliders();
            foreach (Rigidbody2D body in Host.objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Rigidbody2D>()).Where(b => b != null).ToList())
            {
                body.velocity.y -= 9.81f * body.gravityScale * dt;
                Collider2D own = body.GetComponent<Collider2D>();
                own = own != null && own.enabled && !own.isTrigger ? own : null;
                Move(body, own, colliders, false, dt);
                if (Move(body, own, colliders, true, dt) < 0)
                {
                    // Resting on something: friction slows it, as the engine's default material (0.4) does.
                    float f = 0.4f * 9.81f * body.gravityScale * dt;
                    body.velocity.x = Math.Abs(body.velocity.x) <= f ? 0 : body.velocity.x - Math.Sign(body.velocity.x) * f;
                }
            }
            var now = new HashSet<(Collider2D, Collider2D)>();
            var begun = new List<(Collider2D a, Collider2D b)>();
            colliders = Colliders();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null || !Touch(a.bounds, b.bounds))
                    {
                        continue;
                    }
                    now.Add((a, b));
                    if (!contacts.Contains((a, b)))
                    {
                        begun.Add((a, b));
                    }
                }
            }
            contacts = now;
            foreach (var (a, b) in begun)
            {
                Tell(a, b);
                Tell(b, a);
            }
        }

        // Moves the body along one axis, flush against the nearest solid collider in its way, whose side of the
        // velocity is then zeroed. Returns the sign of a blocked move, 0 when nothing blocked it.
        static int Move(Rigidbody2D body, Collider2D own, List<Collider2D> colliders, bool vertical, float dt)
        {
            float step = (vertical ? body.velocity.y : body.velocity.x) * dt, to = float.NaN;
            Vector3 p = body.transform.position;
            if (own != null && step != 0)
            {
                Bounds b = own.bounds;
                foreach (Collider2D c in colliders.Where(c => !c.isTrigger && !c.destroyed && c.gameObject != body.gameObject))
                {
                    Bounds o = c.bounds;
                    bool across = vertical ? b.min.x < o.max.x - Skin && b.max.x > o.min.x + Skin : b.min.y < o.max.y - Skin && b.max.y > o.min.y + Skin;
                    float gap = step > 0 ? Axis(o.min, vertical) - Axis(b.max, vertical) : Axis(o.max, vertical) - Axis(b.min, vertical);
                    if (across && (step > 0 ? gap >= -Skin && gap <= step : gap <= Skin && gap >= step))
                    {
                        step = gap;
                        // Where the body's own position stands when its edge meets the other's.
                        to = (step > 0 ? Axis(o.min, vertical) - Axis(b.extents, vertical) : Axis(o.max, vertical) + Axis(b.extents, vertical)) - Axis(b.center - p, vertical);
                    }
                }
            }
            float moved = float.IsNaN(to) ? Axis(p, vertical) + step : to;
            body.transform.position = vertical ? new Vector3(p.x, moved, p.z) : new Vector3(moved, p.y, p.z);
            if (float.IsNaN(to))
            {
                return 0;
            }
            int sign = Math.Sign(vertical ? body.velocity.y : body.velocity.x);
            if (vertical) body.velocity.y = 0; else body.velocity.x = 0;
            return sign;
        }

        static float Axis(Vector3 v, bool vertical) => vertical ? v.y : v.x;

        static bool Touch(Bounds a, Bounds b) => a.min.x <= b.max.x + Skin && b.min.x <= a.max.x + Skin && a.min.y <= b.max.y + Skin && b.min.y <= a.max.y + Skin;

        static void Tell(Collider2D to, Collider2D other)
        {
            bool trigger = to.isTrigger || other.isTrigger;
            foreach (MonoBehaviour s in to.gameObject.GetComponents<MonoBehaviour>().Where(s => !s.destroyed))
            {
                Host.Send(s, trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D", trigger ? other : new Collision2D(other));
            }
        }
    }
}
