/*
 * Maps button actions to scenes through Loader, so each switch passes through the Loading scene,
 * and quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuButtons : MonoBehaviour
{
    public void ChangeScene(int scene)
    {
        // Only 1, 2 and 3 load a scene, and any other value does nothing.
        if(scene == 1)
        {
            Loader.Load(Loader.Scenes.Artemis);
        }

        if (scene == 2)
        {
            Loader.Load(Loader.Scenes.MainScreen);
        }

        if (scene == 3)
        {
            Loader.Load(Loader.Scenes.MainPhone);
        }
    }

    public void MenuLoad()
    {
        Loader.Load(Loader.Scenes.MainMenu);
    }

    public void CloseApp()
    {
        Application.Quit();
    }
}
