// Stand-in for the Unity engine: only the types and members that src/ and example/ call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public bool activeSelf = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class MonoBehaviour
    {
        public GameObject gameObject = new GameObject();

        // Runs the routine to its end; waits are not kept.
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
            }
        }
    }

    public class Canvas
    {
    }

    public struct Touch
    {
    }

    public class SerializeField : Attribute
    {
    }

    public class WaitForSeconds
    {
        /// <summary>
        /// The seconds are ignored here; in Unity, yielding this pauses a coroutine for that time.
        /// </summary>
        public WaitForSeconds(float seconds)
        {
        }
    }

    public static class Application
    {
        // Read by the host, which stops when it is set.
        public static bool quitting;

        public static void Quit()
        {
            quitting = true;
        }
    }

    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.json";

        static Dictionary<string, string> Read()
        {
            return File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
        }

        public static string GetString(string key)
        {
            return Read().GetValueOrDefault(key, "");
        }

        public static void SetString(string key, string value)
        {
            var prefs = Read();
            prefs[key] = value;
            File.WriteAllText(file, JsonSerializer.Serialize(prefs));
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
    }

    public class InputField : MonoBehaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene the host builds next.
        public static string sceneToLoad;

        /// <summary>
        /// Only records the name; Unity's LoadScene replaces the loaded scene with the named one.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            sceneToLoad = sceneName;
        }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.MonoBehaviour
    {
        public string text = "";
    }
}
