// Stand-in for the Unity engine (UnityEngine.dll), not the engine: only the types and members that the game's scripts
// and the example call, under Unity's names, doing the engine's part plainly. No physics simulation, no rendering, no
// audio: a Rigidbody keeps what it is given, a ray goes straight into the screen (screen x, y = world x, y) and hits the
// nearest box collider, a GUITexture is hit inside its pixelInset, and what a player would see or hear is printed.
// Engine, at the end, is the stand-in's own frame loop, which the example drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion identity => new Quaternion();
        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
    }

    public struct Color
    {
        /// <summary>
        /// Carries no channels: red is the default value here, where Unity's red is (1, 0, 0, 1).
        /// </summary>
        public static Color red => new Color();
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
    }

    public struct Ray
    {
        public Vector3 origin, direction;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { Escape, Menu }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public class Collision
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Object
    {
        public string name;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Copy(original, position, rotation);

        /// <summary>
        /// Accepts only a GameObject: passing a component throws InvalidCastException here, while
        /// Unity removes just that component. The object leaves the scene at the end of the frame,
        /// with all its children.
        /// </summary>
        public static void Destroy(Object obj) => Engine.destroyed.Add((GameObject)obj);

        public static void DestroyObject(Object obj) => Destroy(obj);
    }

    public class Texture : Object { }

    public class Texture2D : Texture
    {
        /// <summary>
        /// Ignores the size: a texture here holds no pixels, only its name.
        /// </summary>
        public Texture2D(int width, int height) { }
    }

    public class AudioClip : Object { }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public Renderer renderer => GetComponent<Renderer>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Light light => GetComponent<Light>();

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(string className) =>
            AddComponent(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).First(t => t != null));

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Calls the method on every script of the object that has it. A message no script takes
        /// passes silently here, where Unity's default logs an error for a missing receiver.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (var component in components.ToList()) Engine.Call(component, methodName);
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public Renderer renderer => gameObject.renderer;
        public Rigidbody rigidbody => gameObject.rigidbody;
        public AudioSource audio => gameObject.GetComponent<AudioSource>();
        public Animation animation => gameObject.GetComponent<Animation>();
        public GUIText guiText => gameObject.GetComponent<GUIText>();
        public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();
    }

    public class Transform : Component
    {
        public Vector3 localPosition, eulerAngles;
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                var world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Quaternion rotation
        {
            get => new Quaternion { eulerAngles = eulerAngles };
            set => eulerAngles = value.eulerAngles;
        }

        public void Rotate(Vector3 eulerAngles) => this.eulerAngles += eulerAngles;

        public void DetachChildren()
        {
            foreach (var child in children.ToList()) child.parent = null;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public static void print(object message) => Debug.Log(message);

        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.time + time));

        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
    }

    public class Renderer : Component
    {
        public Material material = new Material();
        public bool enabled = true;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 force; // the stand-in's own: the forces given so far

        public void AddForce(Vector3 force) => this.force += force;

        /// <summary>
        /// Ignores the radius and upward modifier and does not weaken with distance: the force is
        /// the offset from the centre times the power, so a body 2 units to the right with power
        /// 500 gains (1000, 0, 0). Unity limits the push to the radius and weakens it with
        /// distance. Velocity is never changed, so nothing moves.
        /// </summary>
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier) =>
            AddForce((transform.position - explosionPosition) * explosionForce);
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class Collider : Component { }

    public class AudioSource : Component
    {
        public AudioClip clip;

        /// <summary>
        /// Prints the clip's name instead of playing sound.
        /// </summary>
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip.name);

        /// <summary>
        /// A source with no clip throws NullReferenceException through PlayOneShot here, where
        /// Unity plays nothing.
        /// </summary>
        public void Play() => PlayOneShot(clip);
    }

    public class Animation : Component
    {
        public void Play(string animation) => Console.WriteLine("animation: " + gameObject.name + " " + animation);
    }

    public class Light : Component
    {
        public float intensity = 1;
    }

    public class GUITexture : Component
    {
        public Texture texture;
        public Rect pixelInset;
        public bool enabled = true;

        public bool HitTest(Vector3 screenPosition) => enabled && gameObject.activeInHierarchy && pixelInset.Contains(screenPosition);
    }

    public class GUIText : Component
    {
        public string text;
    }

    public class Camera : Component
    {
        /// <summary>
        /// Throws InvalidOperationException when no active object is tagged MainCamera, where Unity
        /// returns null.
        /// </summary>
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).First();

        /// <summary>
        /// No projection: the ray starts at the screen point's x and y, at the camera's z, and
        /// always points along +z.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = new Vector3(position.x, position.y, transform.position.z), direction = new Vector3(0, 0, 1) };
    }

    public static class Physics
    {
        public static Vector3 gravity;

        /// <summary>
        /// Ignores the direction, the origin's z and any distance limit, and counts only unrotated
        /// BoxColliders. The hit is the box with the lowest front face in z among those containing
        /// the point's x and y; Unity casts along the direction against every collider.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            var box = Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<BoxCollider>())
                .Where(b => b != null && Math.Abs(b.transform.position.x - origin.x) <= b.size.x / 2 && Math.Abs(b.transform.position.y - origin.y) <= b.size.y / 2)
                .OrderBy(b => b.transform.position.z - b.size.z / 2).FirstOrDefault();
            hitInfo = new RaycastHit { collider = box, point = box == null ? origin : new Vector3(origin.x, origin.y, box.transform.position.z - box.size.z / 2) };
            return box != null;
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static Touch[] touches = new Touch[0];
        public static int touchCount => touches.Length;
        // the stand-in's own: what the example presses, holds or releases in this frame
        public static bool buttonDown, buttonUp;
        public static KeyCode? key, keyDown, keyUp;

        /// <summary>
        /// The button name is ignored, so every name reads the same flag, where Unity reads the
        /// named input axis.
        /// </summary>
        public static bool GetButtonDown(string buttonName) => buttonDown;

        public static bool GetButtonUp(string buttonName) => buttonUp;

        public static bool GetKey(KeyCode key) => Input.key == key;

        public static bool GetKeyDown(KeyCode key) => keyDown == key;

        public static bool GetKeyUp(KeyCode key) => keyUp == key;
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class Application
    {
        public static RuntimePlatform platform;

        public static void LoadLevel(string name)
        {
            if (Engine.scenes.ContainsKey(name)) Engine.levelToLoad = name;
            else Debug.Log("error: Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
        }

        public static void OpenURL(string url) => Console.WriteLine("open url: " + url);

        public static void Quit()
        {
            Console.WriteLine("quit");
            Engine.quit = true;
        }
    }

    public static class PlayerPrefs
    {
        public static Dictionary<string, int> store = new Dictionary<string, int>(); // the stand-in's own: the example loads and saves it

        public static int GetInt(string key) => store.TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value) => store[key] = value;
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static int Range(int min, int max) => generator.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        /// <summary>
        /// Draws nothing.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    // The stand-in's own frame loop: the scenes the example builds, the objects of the loaded one, and one frame at a time.
    public static class Engine
    {
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static List<GameObject> objects = new List<GameObject>();
        public static bool quit;
        internal static string levelToLoad;
        internal static float time;
        internal static List<GameObject> destroyed = new List<GameObject>();
        internal static List<(MonoBehaviour script, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static List<(MonoBehaviour script, IEnumerator routine, float at)> coroutines = new List<(MonoBehaviour, IEnumerator, float)>();
        static List<(GameObject, GameObject)> collisions = new List<(GameObject, GameObject)>();
        static GameObject hovered, pressed;

        public static void Load(string name)
        {
            objects.Clear();
            destroyed.Clear();
            invokes.Clear();
            coroutines.Clear();
            collisions.Clear();
            hovered = pressed = null;
            Console.WriteLine("level loaded: " + name);
            scenes[name]();
            Begin();
        }

        // The active scripts, after Awake and then Start for those that have not had them yet.
        static List<MonoBehaviour> Begin()
        {
            var scripts = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var script in scripts.Where(s => !s.awoken)) { script.awoken = true; Call(script, "Awake"); }
            foreach (var script in scripts.Where(s => !s.started)) { script.started = true; Call(script, "Start"); }
            return scripts;
        }

        // A prefab: kept out of the scene, to be copied by Instantiate.
        public static T Prefab<T>(T part) where T : Component
        {
            foreach (var o in Tree(part.gameObject)) objects.Remove(o);
            return part;
        }

        public static void Frame()
        {
            // deltaTime is a fixed 0.02 s scaled by timeScale rather than measured, and
            // FixedUpdate and Update each run once per frame.
            Time.deltaTime = 0.02f * Time.timeScale;
            time += Time.deltaTime;
            var scripts = Begin();
            foreach (var script in scripts) Call(script, "FixedUpdate");
            foreach (var (a, b) in collisions.ToList())
                foreach (var script in a.components.ToList()) Call(script, "OnCollisionEnter", new Collision { gameObject = b });
            collisions.Clear();
            Mouse();
            foreach (var script in scripts) Call(script, "Update");
            foreach (var invoke in invokes.Where(i => i.at <= time).ToList())
            {
                invokes.Remove(invoke);
                if (Alive(invoke.script)) Call(invoke.script, invoke.method);
            }
            foreach (var coroutine in coroutines.Where(c => c.at <= time).ToList())
            {
                coroutines.Remove(coroutine);
                if (Alive(coroutine.script)) Resume(coroutine.script, coroutine.routine);
            }
            foreach (var o in destroyed.SelectMany(Tree).ToList()) objects.Remove(o);
            destroyed.Clear();
            if (levelToLoad != null)
            {
                var name = levelToLoad;
                levelToLoad = null;
                Load(name);
            }
        }

        // OnMouse messages: to the GUI texture under the pointer, else to the nearest collider; OnMouseUp to the object that had the press.
        static void Mouse()
        {
            var point = Input.mousePosition;
            var under = objects.FirstOrDefault(o => o.GetComponent<GUITexture>()?.HitTest(point) == true)
                ?? (Physics.Raycast(point, new Vector3(0, 0, 1), out var hit) ? hit.collider.gameObject : null);
            if (under != hovered)
            {
                hovered?.SendMessage("OnMouseExit");
                under?.SendMessage("OnMouseEnter");
                hovered = under;
            }
            if (Input.buttonDown && under != null)
            {
                under.SendMessage("OnMouseDown");
                pressed = under;
            }
            if (Input.buttonUp && pressed != null)
            {
                pressed.SendMessage("OnMouseUp");
                pressed = null;
            }
        }

        // A and B collide: their scripts get OnCollisionEnter with the other in the next frame, after FixedUpdate.
        public static void Collide(GameObject a, GameObject b)
        {
            collisions.Add((a, b));
            collisions.Add((b, a));
        }

        internal static void Call(Component target, string method, params object[] args)
        {
            var m = target is MonoBehaviour ? target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
            try
            {
                m?.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine("error: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + target.GetType().Name + "." + method);
            }
        }

        internal static void Resume(MonoBehaviour script, IEnumerator routine)
        {
            if (routine.MoveNext()) coroutines.Add((script, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        static bool Alive(MonoBehaviour script) => objects.Contains(script.gameObject) && script.gameObject.activeInHierarchy;

        static IEnumerable<GameObject> Tree(GameObject o) => new[] { o }.Concat(o.transform.children.SelectMany(c => Tree(c.gameObject)));

        // Instantiate: copies the object with its parts and their fields; references to its own parts point at the copy's.
        internal static Object Copy(Object original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<object, object>();
            var copy = Clone((original as GameObject) ?? ((Component)original).gameObject, null, map);
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
                for (var type = pair.Key.GetType(); type != typeof(Component) && type != typeof(MonoBehaviour); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var value = field.GetValue(pair.Key);
                        if (value is Material material) value = new Material { mainTexture = material.mainTexture };
                        else if (value != null && map.ContainsKey(value)) value = map[value];
                        field.SetValue(pair.Value, value);
                    }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var script in Tree(copy).SelectMany(o => o.components.OfType<MonoBehaviour>()))
            {
                script.awoken = true;
                Call(script, "Awake");
            }
            return (Object)map[original];
        }

        static GameObject Clone(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            var copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name) { tag = source.tag, activeSelf = source.activeSelf };
            copy.transform.parent = parent;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.eulerAngles = source.transform.eulerAngles;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (var component in source.components.Skip(1)) map[component] = copy.AddComponent(component.GetType());
            foreach (var child in source.transform.children) Clone(child.gameObject, copy.transform, map);
            return copy;
        }
    }
}
