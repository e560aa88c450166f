// Stand-ins for the native plugins: the system dialog, the share sheet and local notifications.
// There is no device here: each prints what it would show, and the dialog's user taps OK.
using System;
using UnityEngine;

public class DialogManager
{
    static readonly DialogManager s_instance = new DialogManager();

    public static DialogManager Instance { get { return s_instance; } }

    public void SetLabel(string title, string submit, string cancel)
    {
    }

    public void ShowSubmitDialog(string message, Action<bool> callback)
    {
        Debug.Log("[Dialog] " + message + " [OK]");
        callback(true);
    }
}

public class NativeShare
{
    static readonly NativeShare s_instance = new NativeShare();

    public static NativeShare Instance { get { return s_instance; } }

    public void ShareScreenshotWithText(string text, string screenshotPath)
    {
        Debug.Log("[Share] " + text + " with " + screenshotPath);
    }
}

public static class LocalNotification
{
    public static void Init()
    {
        Debug.Log("[Notification] ready");
    }

    public static void SetUpNotifications(string message, int seconds)
    {
        Debug.Log("[Notification] in " + seconds + " s: " + message);
    }
}
