// Stand-in for the Unity 4 player's frame loop and coroutines, and the host's side of it: Frame runs
// one frame, MouseDown and MouseUp press and release the mouse, Reset starts the player afresh.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        object waitingFor;
        int yieldFrame;
        double due;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        // null resumes next frame, WaitForSeconds once its time has come, a Coroutine once it has finished.
        bool Due => waitingFor switch
        {
            WaitForSeconds => Engine.now >= due,
            Coroutine other => other.done,
            _ => Engine.frameCount > yieldFrame
        };

        internal void Step()
        {
            try
            {
                done = !routine.MoveNext();
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
                done = true;
            }
            if (done) return;
            waitingFor = routine.Current;
            yieldFrame = Engine.frameCount;
            if (waitingFor is WaitForSeconds wait) due = Engine.now + wait.seconds;
        }

        internal void Resume()
        {
            if (owner.destroyed || owner.gameObject.destroyed) done = true;
            else if (!done && Due) Step();
        }
    }

    public static class Engine
    {
        internal static double now;
        internal static int frameCount;
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(Object target, double due)> destroys = new List<(Object, double)>();
        static GameObject mouseTarget;

        // One frame of 1 / Application.targetFrameRate seconds, or 1/60 while that is unset.
        public static void Frame() => Frame(Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : 1f / 60);

        public static void Frame(float seconds)
        {
            now += seconds;
            Time.deltaTime = seconds;
            frameCount++;
            foreach (var script in Scripts())
                if (!script.awake)
                {
                    script.awake = true;
                    script.Send("Awake");
                    script.Send("Main");
                }
            foreach (var script in Scripts())
                if (script.awake && !script.started)
                {
                    script.started = true;
                    script.Send("Start");
                }
            foreach (var message in new[] { "FixedUpdate", "Update" })
                foreach (var script in Scripts())
                    if (script.started && script.gameObject.activeInHierarchy)
                        script.Send(message);
            // Newest first: of several coroutines that move one object, the oldest has the last word.
            for (var i = coroutines.Count - 1; i >= 0; i--) coroutines[i].Resume();
            coroutines.RemoveAll(c => c.done);
            foreach (var destroy in destroys.ToArray())
                if (now >= destroy.due)
                {
                    destroys.Remove(destroy);
                    destroy.target.DestroyNow();
                }
            if (Application.levelToLoad is int level)
            {
                Application.levelToLoad = null;
                foreach (var gameObject in GameObject.all.ToArray())
                    if (gameObject.transform.parent == null && gameObject.activeInHierarchy && !gameObject.keepOnLoad)
                        gameObject.DestroyNow();
                Application.loadedLevel = level;
            }
        }

        // The enabled scripts of the active objects.
        static List<MonoBehaviour> Scripts()
        {
            var scripts = new List<MonoBehaviour>();
            foreach (var gameObject in GameObject.all.ToArray())
                if (gameObject.activeInHierarchy)
                    foreach (var component in gameObject.components)
                        if (component is MonoBehaviour script && script.enabled) scripts.Add(script);
            return scripts;
        }

        // Presses the mouse at a screen point and sends OnMouseDown to the nearest collider under it.
        public static void MouseDown(Vector3 screenPoint)
        {
            Input.mousePosition = screenPoint;
            Input.held = true;
            Input.pressFrame = frameCount + 1;
            var camera = Camera.main;
            mouseTarget = camera != null && Physics.Raycast(camera.ScreenPointToRay(screenPoint), out var hit, Mathf.Infinity)
                ? hit.collider.gameObject : null;
            if (mouseTarget) mouseTarget.SendMessage("OnMouseDown");
        }

        // Releases the mouse and sends OnMouseUp to the object that got OnMouseDown.
        public static void MouseUp()
        {
            Input.held = false;
            if (mouseTarget) mouseTarget.SendMessage("OnMouseUp");
            mouseTarget = null;
        }

        // A fresh player on a fresh device: no objects, no prefs, time at 0.
        public static void Reset()
        {
            foreach (var gameObject in GameObject.all.ToArray()) gameObject.DestroyNow();
            coroutines.Clear();
            destroys.Clear();
            now = 0;
            frameCount = 0;
            Input.held = false;
            Input.pressFrame = -1;
            Input.mousePosition = Vector3.zero;
            PlayerPrefs.DeleteAll();
            Application.levelToLoad = null;
            Application.loadedLevel = 0;
            Application.targetFrameRate = -1;
            Camera.current = null;
            iPhoneSettings.generation = iPhoneGeneration.Unknown;
            mouseTarget = null;
        }
    }
}
