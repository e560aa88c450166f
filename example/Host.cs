// The start's host: does Unity's part around the scene. It runs frames, delivers taps (only while
// the EventSystem is active), the physics contact of a crash, app pause and the network state.
using System;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Each command is typed against this one shared state, so a command's effect carries over to the
/// next command until Load clears it.
/// </summary>
public static class Host
{
    /// <summary>
    /// One frame lasts 1/30 s, so "wait 1" steps Math.Round(1 / (1/30)) = 30 frames, and "wait
    /// 0.01" rounds 0.3 down to 0 and runs no frame at all.
    /// </summary>
    public const float FrameTime = 1f / 30f;

    /// <summary>
    /// Activate sets this root. Look walks it and background/foreground broadcast through it, so
    /// both need a scene to be active first.
    /// </summary>
    public static GameObject scene;

    // Unloads the previous scene and points the game at a data folder.
    public static void Load(string dataFolder)
    {
        // Every object without a parent that FindObjectsOfTypeAll returns is destroyed, whether it
        // is active or not. Time scale and network state are then reset, so nothing from an
        // earlier scene carries over.
        foreach (GameObject g in Resources.FindObjectsOfTypeAll<GameObject>())
            if (g.transform.parent == null)
                UnityEngine.Object.Destroy(g);
        Time.timeScale = 1f;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Application.persistentDataPath = dataFolder;
    }

    // Activates a built scene, which wakes it, and runs its first frame.
    public static void Activate(GameObject root)
    {
        scene = root;
        // The root is built inactive, so its components only wake here. The single step that
        // follows gives them the first frame before any command runs.
        root.SetActive(true);
        Time.Step(FrameTime);
    }

    public static void Start(string dataFolder)
    {
        // Load must come before Build, because Load destroys every root object and would also
        // remove a scene built before it.
        Load(dataFolder);
        Activate(Scene.Build());
    }

    // Runs one command and returns what it has to say.
    public static string Run(string line)
    {
        // The line splits at the first space into at most two parts. "click UI/StartPanel/Play"
        // gives "click" and "UI/StartPanel/Play", and a lone "look" gives an empty argument.
        string[] words = line.Trim().Split(new char[] { ' ' }, 2);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        string said = "";
        // look, wait, a bad wait and an unknown command all return before the step at the end.
        // Every other command is followed by exactly one frame, so what it triggered gets to run.
        switch (words[0])
        {
            case "look":
                return Look();
            case "wait":
                float seconds;
                // The invariant culture means "0.5" parses the same whatever the machine's locale
                // is.
                if (!float.TryParse(arg, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds))
                    return "wait takes a number of seconds\n";
                for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--)
                    Time.Step(FrameTime);
                return "";
            case "click":
                said = Click(arg);
                break;
            case "crash":
                // A crash is faked the way physics would report it: the first Frame under the
                // controller's player receives OnCollisionEnter with a collision against the first
                // ProceduralGround's object.
                Frame frame = Game.controller.player.GetComponentsInChildren<Frame>()[0];
                frame.gameObject.SendMessage("OnCollisionEnter", new Collision(UnityEngine.Object.FindObjectsOfType<ProceduralGround>()[0].gameObject));
                break;
            case "background":
            case "foreground":
                // "background" broadcasts true and "foreground" broadcasts false to every
                // component under the scene root.
                scene.BroadcastMessage("OnApplicationPause", words[0] == "background");
                break;
            case "offline":
            case "online":
                Application.internetReachability = words[0] == "online" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
                break;
            default:
                return "unknown command: " + words[0] + " (look, click PATH, wait SECONDS, crash, background, foreground, offline, online, quit)\n";
        }
        Time.Step(FrameTime);
        return said;
    }

    static string Click(string path)
    {
        // With no EventSystem object a tap reaches nothing, which matches the taps flag that Look
        // uses to hide buttons.
        if (UnityEngine.Object.FindObjectsOfType<EventSystem>().Length == 0)
            return "the tap reaches no button: the EventSystem is off\n";
        // Only enabled buttons are matched, and they are compared by the same path Look prints.
        // When two buttons share a path, Array.Find returns the first one found.
        Button button = Array.Find(UnityEngine.Object.FindObjectsOfType<Button>(), b => b.enabled && PathOf(b.transform) == path);
        if (button == null)
            return "there is no such button: " + path + "\n";
        try
        {
            // An exception thrown by a listener is logged instead of thrown, so the command loop
            // keeps running.
            button.onClick.Invoke();
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
        return "";
    }

    // The object's names from below the top object down to it.
    static string PathOf(Transform t)
    {
        string path = t.name;
        // The loop stops before the top object, so the root's name is left out. For example, Play
        // under StartPanel under UI under Scene becomes "UI/StartPanel/Play", the form that Walk
        // builds.
        for (Transform a = t.parent; a != null && a.parent != null; a = a.parent)
            path = a.name + "/" + path;
        return path;
    }

    // Each active text and each button a tap would reach, in the order of the scene.
    static string Look()
    {
        StringBuilder sb = new StringBuilder();
        // The same check as Click's, so Look only lists buttons that a click could actually reach.
        bool taps = UnityEngine.Object.FindObjectsOfType<EventSystem>().Length > 0;
        sb.AppendFormat("time scale {0}, sound {1}, camera background {2}\n", Time.timeScale,
            Game.sound.layers[0].mute ? "muted" : "on", Camera.main.backgroundColor);
        Walk(scene.transform, "", taps, sb);
        if (!taps)
            sb.Append("(the EventSystem is off: no button can be tapped)\n");
        return sb.ToString();
    }

    static void Walk(Transform t, string path, bool taps, StringBuilder sb)
    {
        for (int i = 0; i < t.childCount; i++)
        {
            Transform child = t.GetChild(i);
            // An inactive child is skipped together with its whole subtree, so hidden panels and
            // everything inside them are left out.
            if (!child.gameObject.activeSelf)
                continue;
            string p = path + child.name;
            Text text = child.GetComponent<Text>();
            Button button = child.GetComponent<Button>();
            // A missing component tests false here, so only objects that have the component and
            // have it enabled are printed.
            if (text && text.enabled)
                sb.Append(p + ": " + text.text.Replace("\n", " ") + "\n");
            if (button && button.enabled && taps)
                sb.Append("button " + p + "\n");
            Walk(child, p + "/", taps, sb);
        }
    }
}
