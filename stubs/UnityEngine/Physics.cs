// Stands in for the Unity engine's physics, plainly: boxes, a rolling ball's body, gravity and first touches. No physics engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode
    {
        Force,
        Impulse
    }

    // A body of mass 1.
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public float maxAngularVelocity = 7;
        internal readonly HashSet<Collider> m_Touching = new HashSet<Collider>();

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            velocity += mode == ForceMode.Impulse ? force : force * Time.fixedDeltaTime;
        }

        public void AddTorque(Vector3 torque)
        {
            angularVelocity += torque * Time.fixedDeltaTime;
            if (angularVelocity.magnitude > maxAngularVelocity)
            {
                angularVelocity = angularVelocity.normalized * maxAngularVelocity;
            }
        }
    }

    // A box: its transform's position and localScale.
    public class Collider : Component
    {
        internal bool Contains(Vector3 point, float margin)
        {
            Vector3 d = point - transform.position, half = transform.localScale / 2;
            return Math.Abs(d.x) <= half.x + margin && Math.Abs(d.y) <= half.y + margin && Math.Abs(d.z) <= half.z + margin;
        }
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public static class Physics
    {
        const float k_Radius = 0.5f; // Every body is a ball of this radius.
        const float k_Gravity = -9.81f;

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
        {
            List<Collider> boxes = PlayerLoop.Active<Collider>().ToList();
            return Enumerable.Range(0, 51).Any(i => boxes.Any(b => b.Contains(origin + direction * (maxDistance * i / 50), 0)));
        }

        internal static void Simulate()
        {
            foreach (Rigidbody body in PlayerLoop.Active<Rigidbody>())
            {
                if (Raycast(body.transform.position, -Vector3.up, k_Radius))
                {
                    // On a box the ball rolls without slipping.
                    Vector3 roll = Vector3.Cross(body.angularVelocity, Vector3.up) * k_Radius;
                    body.velocity = new Vector3(roll.x, Math.Max(body.velocity.y, 0), roll.z);
                }
                else
                {
                    body.velocity.y += k_Gravity * Time.fixedDeltaTime;
                }
                body.transform.position += body.velocity * Time.fixedDeltaTime;
                foreach (Collider box in PlayerLoop.Active<Collider>())
                {
                    if (!box.Contains(body.transform.position, k_Radius))
                    {
                        body.m_Touching.Remove(box);
                    }
                    else if (body.m_Touching.Add(box))
                    {
                        foreach (MonoBehaviour script in body.gameObject.m_Components.OfType<MonoBehaviour>().ToList())
                        {
                            script.Send("OnCollisionEnter", new Collision { gameObject = box.gameObject });
                        }
                    }
                }
            }
        }
    }
}
