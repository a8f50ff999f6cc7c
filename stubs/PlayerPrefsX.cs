// Replacement for the community script PlayerPrefsX: a bool kept as an int under the same
// PlayerPrefs key.
using UnityEngine;

public static class PlayerPrefsX
{
    public static void SetBool(string name, bool value) => PlayerPrefs.SetInt(name, value ? 1 : 0);
    public static bool GetBool(string name) => PlayerPrefs.GetInt(name) == 1;
}
