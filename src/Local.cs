using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Localization: the current language's table is scene data; a key it lacks is shown as it is.
/// </summary>
public class Local : MonoBehaviour
{
    [Serializable]
    public class Entry
    {
        public string key;
        public string text;
    }

    public List<Entry> table = new List<Entry>();

    private static Dictionary<string, string> m_table = new Dictionary<string, string>();

    public void Init()
    {
        m_table = new Dictionary<string, string>();
        foreach (Entry e in table)
            m_table[e.key] = e.text;
    }

    public static string Localize(string key)
    {
        string text;
        return key != null && m_table.TryGetValue(key, out text) ? text : key;
    }

    public static void LocalizeAll()
    {
        foreach (Text t in FindObjectsOfType<Text>())
            t.text = Localize(t.text);
    }
}
