/*
 * Shows the phone owner's name, read from PlayerPrefs "Username", and quits the application on
 * request.
 */
using TMPro;
using UnityEngine;

public class MainScreen : MonoBehaviour
{
    string username;
    ButtonManager manager;
    public TextMeshProUGUI user;
    private void Start()
    {
        username = PlayerPrefs.GetString("Username");
        user.text = "Celular de " + username;
    }

    public void CloseApp()
    {
        Application.Quit();
    }
}
