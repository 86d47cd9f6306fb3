using UnityEngine;

/// <summary>
/// The names board: the same client as LeaderBoads, answering DisplayNames.
/// </summary>
public class LeadBoradForName : LeaderBoads
{

    static LeadBoradForName instance;

    void Awake()
    {
        instance = this;
    }

    public static void AddNewHighscores(string username, int score)
    {
        instance.StartCoroutine(instance.UploadNewHighscore(username, score));
    }

    protected override void OnDownloaded(Highscore[] highscoreList)
    {
        GetComponent<DisplayNames>().OnHighscoresDownloaded(highscoreList);
    }
}
