// Stand-in for the Unity engine (Animator, Animation, AudioSource, Rigidbody, LineRenderer, colliders, Camera,
// Physics): only the members this project calls, doing the plain thing Unity does. No renderer, sound device
// or physics simulation: the host reports contacts by sending OnCollisionEnter/Exit and OnControllerColliderHit.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        // State name to tag, as Unity keeps them in the controller asset; the host gives them.
        public Dictionary<string, string> stateTags = new Dictionary<string, string>();
        string state = "idle";
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void Play(string stateName) => state = stateName;
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) =>
            new AnimatorStateInfo { name = state, tag = stateTags.TryGetValue(state, out string tag) ? tag : "" };

        internal override Component Clone()
        {
            Animator copy = (Animator)base.Clone();
            copy.bools = new Dictionary<string, bool>(bools);
            return copy;
        }
    }

    public struct AnimatorStateInfo
    {
        internal string name, tag;
        public bool IsName(string name) => this.name == name;
        public bool IsTag(string tag) => this.tag == tag;
    }

    public class Animation : Behaviour
    {
        public void CrossFade(string animation) { } // nothing is drawn in this stand-in
    }

    public class AudioClip : Object { }

    public class Material : Object { }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) { } // no sound device in this stand-in
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { } // likewise
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;

        // A force applied over one fixed step of 0.02 s, Unity's default.
        public void AddForce(Vector3 force) => velocity = velocity + force * (0.02f / mass);
    }

    public class LineRenderer : Behaviour { }

    // Every collider is an axis-aligned box of size around its object's position, for Physics.Raycast.
    public class Collider : Behaviour
    {
        public Vector3 size = Vector3.one;
    }

    public class CapsuleCollider : Collider { }

    public class CharacterController : Collider { }

    public class Collision
    {
        public Collision(Collider collider) { this.collider = collider; }
        public Collider collider { get; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    public class ControllerColliderHit
    {
        public ControllerColliderHit(Collider collider) { this.collider = collider; }
        public Collider collider { get; }
        public Transform transform => collider.transform;
    }

    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

        // One screen pixel is one world unit, from the camera's position along its forward.
        public Ray ScreenPointToRay(Vector3 pos) =>
            new Ray(transform.position + transform.rotation * new Vector3(pos.x, pos.y, 0), transform.forward);
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit { distance = float.MaxValue };
            foreach (GameObject go in UnityHost.scene)
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                {
                    if (!(c is Collider collider) || !collider.enabled) continue;
                    float distance = Enter(ray, go.transform.position - collider.size / 2, go.transform.position + collider.size / 2);
                    if (distance < hitInfo.distance) hitInfo = new RaycastHit { collider = collider, distance = distance };
                }
            }
            return hitInfo.collider != null;
        }

        // Distance along the ray to the box from min to max, or float.MaxValue when it misses.
        static float Enter(Ray ray, Vector3 min, Vector3 max)
        {
            float near = 0f, far = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                float o = ray.origin[i], d = ray.direction[i];
                if (d == 0f)
                {
                    if (o < min[i] || o > max[i]) return float.MaxValue;
                    continue;
                }
                float t1 = (min[i] - o) / d, t2 = (max[i] - o) / d;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
                if (near > far) return float.MaxValue;
            }
            return near;
        }
    }
}
