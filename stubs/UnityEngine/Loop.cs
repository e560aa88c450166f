// Stand-in for the Unity engine's player loop: time, Start and Update, invokes and coroutines.
// Time.Step is the one call that is not Unity's: the host runs one frame of a given length.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;

        public static float deltaTime { get; private set; }

        public static float unscaledDeltaTime { get; private set; }

        public static float time { get; private set; }

        public static float unscaledTime { get; private set; }

        public static int frameCount { get; private set; }

        // Not Unity's: the host steps the game by one frame of this many real seconds.
        public static void Step(float seconds)
        {
            frameCount++;
            unscaledDeltaTime = seconds;
            // Not clamped here; Unity caps deltaTime at Time.maximumDeltaTime, so one long step
            // advances time further than Unity would.
            deltaTime = seconds * timeScale;
            unscaledTime += seconds;
            time += deltaTime;
            Loop.Frame();
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_seconds;

        public WaitForSeconds(float seconds) { m_seconds = seconds; }
    }

    public sealed class WaitForSecondsRealtime : YieldInstruction
    {
        internal float m_seconds;

        public WaitForSecondsRealtime(float seconds) { m_seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_owner;
        internal IEnumerator m_routine;
        internal int m_frame;
        internal float m_resumeAt;
        internal bool m_realtime;
        internal bool m_endOfFrame;
    }

    internal static class Loop
    {
        class Call
        {
            public MonoBehaviour owner;
            public string method;
            public float at;
            public float rate;
        }

        static readonly List<Coroutine> s_routines = new List<Coroutine>();
        static readonly List<Call> s_calls = new List<Call>();
        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> s_methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

        // Calls a message by name, private ones too; an exception is logged and the frame goes on.
        internal static void Send(MonoBehaviour b, string name, object arg)
        {
            MethodInfo m = Find(b.GetType(), name);
            if (m == null)
                return;
            try
            {
                m.Invoke(b, m.GetParameters().Length == 0 ? null : new object[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        static MethodInfo Find(Type type, string name)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
            MethodInfo found;
            if (s_methods.TryGetValue(key, out found))
                return found;
            for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = Array.Find(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly), x => x.Name == name);
            s_methods[key] = found;
            return found;
        }

        internal static void Frame()
        {
            StopInactive();
            foreach (GameObject g in GameObject.s_all.ToArray())
            {
                foreach (Component c in g.m_components.ToArray())
                {
                    MonoBehaviour b = c as MonoBehaviour;
                    if (b == null || !b.enabled || !b.m_awoken || !g.activeInHierarchy)
                        continue;
                    // Start runs just before this object's first Update, in list order; Unity runs
                    // every pending Start before any Update of that frame, so here one script may
                    // see another not yet started.
                    if (!b.m_started)
                    {
                        b.m_started = true;
                        Send(b, "Start", null);
                    }
                    Send(b, "Update", null);
                }
            }
            foreach (Call call in s_calls.ToArray())
            {
                if (!s_calls.Contains(call) || Time.time < call.at)
                    continue;
                if (call.rate < 0 || !Object.Alive(call.owner))
                    s_calls.Remove(call);
                else
                    call.at += call.rate;
                if (Object.Alive(call.owner))
                    Send(call.owner, call.method, null);
            }
            Resume(false);
            Resume(true);
        }

        static void Resume(bool endOfFrame)
        {
            foreach (Coroutine c in s_routines.ToArray())
            {
                if (!s_routines.Contains(c) || c.m_endOfFrame != endOfFrame || (!endOfFrame && c.m_frame == Time.frameCount))
                    continue;
                if ((c.m_realtime ? Time.unscaledTime : Time.time) < c.m_resumeAt)
                    continue;
                Advance(c);
            }
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine();
            c.m_owner = owner;
            c.m_routine = routine;
            s_routines.Add(c);
            Advance(c);
            return c;
        }

        static void Advance(Coroutine c)
        {
            object wait;
            try
            {
                if (!c.m_routine.MoveNext())
                {
                    s_routines.Remove(c);
                    return;
                }
                wait = c.m_routine.Current;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                s_routines.Remove(c);
                return;
            }
            WaitForSeconds scaled = wait as WaitForSeconds;
            WaitForSecondsRealtime real = wait as WaitForSecondsRealtime;
            c.m_frame = Time.frameCount;
            c.m_endOfFrame = wait is WaitForEndOfFrame;
            c.m_realtime = real != null;
            // Any other yielded value, a Coroutine or nested IEnumerator included, resumes the
            // next frame here; Unity waits for a yielded coroutine to finish.
            c.m_resumeAt = scaled != null ? Time.time + scaled.m_seconds : real != null ? Time.unscaledTime + real.m_seconds : 0f;
        }

        internal static void Stop(Coroutine c)
        {
            s_routines.Remove(c);
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            s_routines.RemoveAll(c => c.m_owner == owner);
        }

        // As in Unity, deactivating an object stops the coroutines running on it.
        internal static void StopInactive()
        {
            s_routines.RemoveAll(c => !Object.Alive(c.m_owner) || !c.m_owner.gameObject.activeInHierarchy);
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time, float rate)
        {
            Call call = new Call();
            call.owner = owner;
            call.method = method;
            call.at = Time.time + time;
            call.rate = rate;
            s_calls.Add(call);
        }

        internal static void CancelInvoke(MonoBehaviour owner)
        {
            s_calls.RemoveAll(c => c.owner == owner);
        }
    }
}
