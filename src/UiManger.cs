using UnityEngine;
using UnityEngine.UI;

public class UiManger : MonoBehaviour
{

    /// <summary>
    /// Set by DisplayNames when the typed name is free and registered.
    /// </summary>
    public static bool Name;
    public static int highScore;
    public GameObject NamePanel;
    public InputField NameInput;

    // Use this for initialization
    void Start()
    {
        highScore = PlayerPrefs.GetInt("HighScore");
        NamePanel.SetActive(PlayerPrefs.GetString("Name") == string.Empty);
    }

    // Update is called once per frame
    void Update()
    {
        if (Name)
        {
            PlayerPrefs.SetString("Name", NameInput.text);
            NamePanel.SetActive(false);
            Name = false;
        }
    }

    public void getNameAndId()
    {
        NamePanel.SetActive(true);
        NameInput.text = string.Empty;
    }
}
