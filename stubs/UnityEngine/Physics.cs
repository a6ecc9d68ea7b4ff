// Stand-in for the Unity engine: vectors, rays and ray casts against box colliders. No rigid-body motion.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 down => new Vector3(0, -1, 0);

        /// <summary>
        /// Any axis other than 0 or 1 gives z in this stub, unlike Unity, where an index outside 0
        /// to 2 throws IndexOutOfRangeException; this indexer also has no setter.
        /// </summary>
        public float this[int axis] => axis == 0 ? this.x : axis == 1 ? this.y : this.z;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            // A zero direction gives NaN components in this stub, unlike Unity, which leaves it as
            // the zero vector.
            this.direction = direction * (1 / MathF.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z));
        }
    }

    public struct RaycastHit
    {
        public Collider collider;

        public Transform transform => this.collider?.transform;
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest active collider that the ray enters within maxDistance. A ray that starts
        /// inside a collider doesn't hit that one.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            foreach (Collider collider in Engine.Active<Collider>())
            {
                float enter = float.NegativeInfinity;
                float exit = float.PositiveInfinity;
                for (int axis = 0; axis < 3; axis++)
                {
                    float origin = ray.origin[axis] - collider.transform.position[axis];
                    float half = collider.size[axis] / 2;
                    float direction = ray.direction[axis];
                    if (direction == 0)
                    {
                        if (Math.Abs(origin) > half) exit = float.NegativeInfinity;
                        continue;
                    }
                    float near = (-half - origin) / direction;
                    float far = (half - origin) / direction;
                    enter = Math.Max(enter, Math.Min(near, far));
                    exit = Math.Min(exit, Math.Max(near, far));
                }
                if (enter >= 0 && enter <= exit && enter <= maxDistance)
                {
                    maxDistance = enter;
                    hitInfo.collider = collider;
                }
            }
            return hitInfo.collider != null;
        }
    }
}
