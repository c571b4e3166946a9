// Stand-in for the Unity engine: the host's part of the player loop (frames, scene loads, keys,
// contacts and clicks) and the scene manager, with only what the game's scripts and its host call.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(GameObject obj, double due)> removals = new List<(GameObject, double)>();
        internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        internal static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
        internal static string[] scenes;
        internal static int active, pending;
        static Action<string> build;
        internal static double time;

        public static IEnumerable<GameObject> Objects => objects;

        // Starts the game afresh with the scenes in build order: the host builds each one by name.
        public static void Start(string[] buildOrder, Action<string> buildScene)
        {
            objects.Clear();
            removals.Clear();
            kept.Clear();
            time = 0;
            Application.quitting = false;
            scenes = buildOrder;
            build = buildScene;
            pending = 0;
            LoadPending();
        }

        // Plays one frame of the given length; true when it ended by loading a scene.
        public static bool Frame(float seconds)
        {
            Time.deltaTime = seconds;
            time += seconds;
            var scripts = objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>()
                .Where(s => s.enabled).ToList();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                script.Send("Start");
            }
            // The list is taken before any Update runs, so a script whose object an earlier Update
            // switches off still gets its Update in this frame, where Unity would skip it.
            foreach (var script in scripts)
                script.Send("Update");
            released.Clear();
            foreach (var removal in removals.Where(r => r.due <= time).ToList())
            {
                removals.Remove(removal);
                Remove(removal.obj);
            }
            return LoadPending();
        }

        public static void ReleaseKey(KeyCode key) => released.Add(key);

        /// <summary>
        /// Unity sends OnTriggerEnter only when one collider is a trigger and a Rigidbody is
        /// involved; here any two active objects with Colliders get it.
        /// </summary>
        public static bool Touch(GameObject a, GameObject b)
        {
            Collider colliderA = a.GetComponent<Collider>(), colliderB = b.GetComponent<Collider>();
            if (!a.activeSelf || !b.activeSelf || !colliderA || !colliderB)
                return false;
            foreach (var script in a.components.OfType<MonoBehaviour>())
                script.Send("OnTriggerEnter", colliderB);
            foreach (var script in b.components.OfType<MonoBehaviour>())
                script.Send("OnTriggerEnter", colliderA);
            return true;
        }

        public static bool Click(Button button)
        {
            if (!button.gameObject.activeSelf || !button.enabled || !button.interactable)
                return false;
            button.onClick.Invoke();
            return true;
        }

        static void Remove(GameObject obj)
        {
            obj.destroyed = true;
            objects.Remove(obj);
            kept.Remove(obj);
        }

        static bool LoadPending()
        {
            if (pending < 0)
                return false;
            active = pending;
            pending = -1;
            objects.Where(o => !kept.Contains(o)).ToList().ForEach(Remove);
            build(scenes[active]);
            return true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.active, name = Engine.scenes[Engine.active] };

        public static void LoadScene(string sceneName) => Engine.pending = Array.IndexOf(Engine.scenes, sceneName);

        public static void LoadScene(int sceneBuildIndex) => Engine.pending = sceneBuildIndex;
    }
}
