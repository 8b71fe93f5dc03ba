/*
 * Fills the input field with the username stored in PlayerPrefs. On save, it writes the field's
 * text back under "Username", shows a greeting and hides the field.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ButtonManager : MonoBehaviour
{
    public InputField inputText;

    public TextMeshProUGUI screenText;

    string username;

    private void Start()
    {
        username = PlayerPrefs.GetString("Username");

        inputText.text = username;
    }
    public void SaveUsername()
    {
        username = inputText.text;
        PlayerPrefs.SetString("Username", username);
        screenText.text = "Mi nombre es  " + username;

        inputText.gameObject.SetActive(false);
    }

    public void MainScreenLoad()
    {
        // Passes through the Loading scene first.
        Loader.Load(Loader.Scenes.MainScreen);
    }

    public string GetUser()
    {
        return username;
    }

}
