// Stand-in for the Unity engine's player loop, driven by the host (example/ and tests): scenes
// built by registered builders, frames of 0.02 s, coroutines, box contacts, and a log of what
// the stand-ins show.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Engine
    {
        public const float frameTime = 0.02f;
        public static int frame;
        public static float time => frame * frameTime;
        public static string sceneName, pendingScene;
        public static bool quit;
        /// <summary>The objects of the active scene.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        /// <summary>Each line that a stand-in showed, as printed on standard output.</summary>
        public static readonly List<string> shown = new List<string>();

        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, int wake)> coroutines = new List<(MonoBehaviour, IEnumerator, int)>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        public static void Register(string scene, Action build) => builders[scene] = build;

        public static void Show(string line)
        {
            shown.Add(line);
            Console.WriteLine(line);
        }

        /// <summary>Destroys every object, each sent OnDestroy, and builds the named scene (an empty one when none is registered).</summary>
        public static void Load(string scene)
        {
            foreach (var o in objects.ToArray()) o.SendMessage("OnDestroy");
            objects.Clear();
            coroutines.Clear();
            touching.Clear();
            sceneName = scene;
            pendingScene = null;
            Show("scene " + scene + " loaded");
            if (builders.TryGetValue(scene, out var build)) build();
            StartNew();
        }

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / frameTime); n > 0 && !quit; n--) Step();
        }

        public static void Step()
        {
            Input.NextFrame();
            StartNew();
            foreach (var o in Active()) o.SendMessage("FixedUpdate");
            Contacts();
            foreach (var o in Active()) o.SendMessage("Update");
            frame++;
            foreach (var c in coroutines.Where(c => c.wake <= frame).ToArray())
            {
                coroutines.Remove(c);
                if (objects.Contains(c.owner.gameObject)) Resume(c.owner, c.routine);
            }
            if (pendingScene != null) Load(pendingScene);
        }

        /// <summary>Puts the engine back as at launch, with no scene and no saved data: for tests.</summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            shown.Clear();
            frame = 0;
            quit = false;
            sceneName = pendingScene = null;
            Input.queued.Clear();
            Input.NextFrame();
            Local.scores.Clear();
            GoogleMobileAds.Api.BannerView.live = 0;
            Social.Active = new Local();
            PlayerPrefs.prefs = new Dictionary<string, int>();
        }

        /// <summary>Start runs once, before the component's first frame.</summary>
        static void StartNew()
        {
            foreach (var component in Active().SelectMany(o => o.components).Where(c => !c.started && c is MonoBehaviour).ToArray())
            {
                component.started = true;
                component.Send("Start");
            }
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            int frames = routine.Current is WaitForSeconds wait ? (int)Math.Round(wait.seconds / frameTime) : 1;
            coroutines.Add((owner, routine, frame + frames));
        }

        /// <summary>Active objects, each skipped once something has taken it out of the scene.</summary>
        static IEnumerable<GameObject> Active() => objects.ToArray().Where(o => o.activeInHierarchy && objects.Contains(o));

        /// <summary>Pairs of boxes that begin to overlap get OnTriggerEnter2D when either is a trigger, else OnCollisionEnter2D.</summary>
        static void Contacts()
        {
            var now = new HashSet<(Collider2D, Collider2D)>();
            var colliders = Active().SelectMany(o => o.components.OfType<Collider2D>()).ToArray();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    Vector3 p = a.transform.position, q = b.transform.position;
                    if (Math.Abs(p.x - q.x) * 2 >= a.size.x + b.size.x || Math.Abs(p.y - q.y) * 2 >= a.size.y + b.size.y) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    if (a.isTrigger || b.isTrigger)
                    {
                        a.gameObject.SendMessage("OnTriggerEnter2D", b);
                        b.gameObject.SendMessage("OnTriggerEnter2D", a);
                    }
                    else
                    {
                        a.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
                        b.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
                    }
                }
            touching = now;
        }
    }
}
