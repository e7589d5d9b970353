// Stand-in for the game engine's built-in components and assets. They keep the values set on them;
// a rigid body takes its forces and moves by its velocity each fixed step, a sound ends with its
// clip, and rays hit colliders as boxes. No renderer, no audio output, no physics solver.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Components hold plain fields and rely on Host for their context: an audio source times its
    /// clip against Host.realTime and reports each play to Host's event list, Host calls each live
    /// rigid body's Step after FixedUpdate, and Raycast and Camera.main search Host's active scene
    /// objects, skipping destroyed colliders and keeping the nearest box hit.
    /// </summary>
    public class Texture : Object
    {
        public int width = 64, height = 64;
    }
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }
    public class Material : Object
    {
        public Color color = Color.white;
        public Vector2 mainTextureOffset;
        internal readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public Material(string name) { this.name = name; }
        /// <summary>
        /// This copy takes only the name, colour and offset, not textures or floats set on the
        /// source, unlike Unity, whose copy constructor copies every property.
        /// </summary>
        public Material(Material source) { name = source.name; color = source.color; mainTextureOffset = source.mainTextureOffset; }
        public void SetTexture(string property, Texture texture) { values[property] = texture; }
        public void SetFloat(string property, float value) { values[property] = value; }
    }
    public class GUISkin : Object { }
    public class GUIStyle { }
    /// <summary>A blank clip: a name and a length in seconds, one unless the host gives another.</summary>
    public class AudioClip : Object
    {
        public float length { get; private set; }
        public AudioClip(string name, float length = 1) { this.name = name; this.length = length; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material _material;
        /// <summary>
        /// Every read returns one blank material per renderer, shared by all readers, unlike Unity,
        /// which gives each renderer its own instance on first read.
        /// </summary>
        public Material material { get { return _material ?? (_material = new Material("blank")); } set { _material = value; } }
    }
    public class MeshRenderer : Renderer { }
    public class Light : Behaviour { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;
        bool playing;
        float endsAt;
        /// <summary>From Play until Stop, or until the clip has played when it doesn't loop; audio runs on real time.</summary>
        public bool isPlaying { get { return playing && (loop || Host.realTime < endsAt); } }
        public void Play()
        {
            playing = true;
            endsAt = Host.realTime + (clip != null ? clip.length : 0);
            Host.Report("sound " + (clip != null ? clip.name : name) + " at volume " + volume.ToString("0.##"));
        }
        public void Stop() { playing = false; }
    }

    public class AnimationState { public float speed = 1; }
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public AnimationState this[string name]
        {
            get { AnimationState s; if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState(); return s; }
        }
        /// <summary>
        /// Does nothing in this stub, unlike Unity, which fades to the named animation.
        /// </summary>
        public void CrossFade(string animation) { }
        internal override Component Copy() { Animation a = (Animation)base.Copy(); a.states.Clear(); return a; }
    }

    public class ParticleSystem : Component
    {
        public bool enableEmission = true;
        public float emissionRate;
    }
    public class ParticleEmitter : Component
    {
        public bool emit = true;
        public float maxEmission;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float drag;
        public bool useGravity = true;
        Vector3 force;
        /// <summary>Forces collect and change the velocity at the next fixed step, as the engine's do.</summary>
        public void AddForce(Vector3 force) { this.force = this.force + force; }
        public void AddRelativeForce(Vector3 force) { AddForce(transform.rotation * force); }
        internal void Step(float dt)
        {
            // Gravity is never added here, whatever useGravity says, and forces ignore mass,
            // unlike Unity, which adds gravity each fixed step when it is set.
            velocity = (velocity + force * dt) * Math.Max(0, 1 - drag * dt);
            force = Vector3.zero;
            transform.position = transform.position + velocity * dt;
        }
    }

    /// <summary>An axis-aligned box of the given size about its object's position.</summary>
    public class Collider : Component
    {
        public Vector3 size = Vector3.one;
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
        public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
    }

    public class Joint : Component
    {
        public Rigidbody connectedBody;
        public float breakForce = float.PositiveInfinity;
        public float breakTorque = float.PositiveInfinity;
    }
    public class SpringJoint : Joint { public float minDistance; }
    public class HingeJoint : Joint { }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit();
            float best = distance;
            bool found = false;
            foreach (Collider c in Host.SceneObjects().Where(g => g._active).SelectMany(g => g.components).OfType<Collider>())
            {
                if (c.destroyed) continue;
                float t;
                if (HitBox(ray, c.transform.position, c.size * 0.5f, out t) && t <= best)
                {
                    best = t;
                    found = true;
                    hitInfo = new RaycastHit { point = ray.origin + ray.direction * t, collider = c };
                }
            }
            return found;
        }

        /// <summary>Slab test; a ray that starts inside the box does not hit it.</summary>
        static bool HitBox(Ray ray, Vector3 center, Vector3 half, out float t)
        {
            float[] o = { ray.origin.x - center.x, ray.origin.y - center.y, ray.origin.z - center.z };
            float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] h = { half.x, half.y, half.z };
            float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
            t = 0;
            if (Math.Abs(o[0]) <= h[0] && Math.Abs(o[1]) <= h[1] && Math.Abs(o[2]) <= h[2]) return false;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-8f)
                {
                    if (Math.Abs(o[i]) > h[i]) return false;
                    continue;
                }
                float t1 = (-h[i] - o[i]) / d[i], t2 = (h[i] - o[i]) / d[i];
                tmin = Math.Max(tmin, Math.Min(t1, t2));
                tmax = Math.Min(tmax, Math.Max(t1, t2));
            }
            if (tmax < tmin || tmin < 0) return false;
            t = tmin;
            return true;
        }
    }

    /// <summary>A perspective view from the camera's position and rotation.</summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public Color backgroundColor;
        internal static Camera marked;

        public static Camera main
        {
            get
            {
                if (marked) return marked;
                return Host.SceneObjects().Where(g => g._active).SelectMany(g => g.components).OfType<Camera>().FirstOrDefault(c => c.enabled);
            }
        }
        public static Camera mainCamera { get { return main; } }

        Vector3 View(Vector3 screen, float depth)
        {
            float t = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
            float aspect = (float)Screen.width / Screen.height;
            float nx = 2 * screen.x / Screen.width - 1, ny = 2 * screen.y / Screen.height - 1;
            return transform.rotation * new Vector3(nx * t * aspect * depth, ny * t * depth, depth);
        }

        public Ray ScreenPointToRay(Vector3 position) { return new Ray(transform.position, View(position, 1)); }
        public Vector3 ScreenToWorldPoint(Vector3 position) { return transform.position + View(position, position.z); }
    }
}
