/*
 * Switches scenes in two steps. Load stores a callback for the requested scene and opens the
 * Loading scene, and LoaderCallback, called from there, runs that callback once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Loader
{
    static private System.Action onLoadCallback;

    public enum Scenes
    {
        Artemis,
        Loading,
        MainMenu,
        MainScreen,
        MainPhone,
    }

    public static void Load(Scenes scene)
    {
        onLoadCallback = () =>
        {

            SceneManager.LoadScene(scene.ToString());
        };

        SceneManager.LoadScene(Scenes.Loading.ToString());
    }

    public static void LoaderCallback()
    {
        if(onLoadCallback != null)
        {
            onLoadCallback();
            // Cleared so later calls do nothing until Load runs again.
            onLoadCallback = null;
        }
    }
}
