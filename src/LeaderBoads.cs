using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

public class LeaderBoads : MonoBehaviour
{

    public string webURL;
    static LeaderBoads instance;

    void Awake()
    {
        instance = this;
    }

    public static void AddNewHighscore(string username, int score)
    {
        instance.StartCoroutine(instance.UploadNewHighscore(username, score));
    }

    protected IEnumerator UploadNewHighscore(string username, int score)
    {
        UnityWebRequest www = UnityWebRequest.Get(webURL + "add/" + UnityWebRequest.EscapeURL(username) + "/" + score);
        yield return www.SendWebRequest();
        if (www.error != null)
        {
            print("Error uploading: " + www.error);
        }
    }

    public void DownloadHighscores()
    {
        StartCoroutine(DownloadHighscoresFromDatabase());
    }

    IEnumerator DownloadHighscoresFromDatabase()
    {
        UnityWebRequest www = UnityWebRequest.Get(webURL + "get");
        yield return www.SendWebRequest();
        if (www.error == null)
        {
            OnDownloaded(FormatHighscores(www.downloadHandler.text));
        }
        else
        {
            print("Error downloading: " + www.error);
        }
    }

    protected virtual void OnDownloaded(Highscore[] highscoreList)
    {
        GetComponent<DisplayHighScore>().OnHighscoresDownloaded(highscoreList);
    }

    /// <summary>
    /// One entry a line, as name|score.
    /// </summary>
    Highscore[] FormatHighscores(string textStream)
    {
        string[] entries = textStream.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        Highscore[] highscoreList = new Highscore[entries.Length];
        for (int i = 0; i < entries.Length; i++)
        {
            string[] entryInfo = entries[i].Split('|');
            highscoreList[i] = new Highscore(entryInfo[0], int.Parse(entryInfo[1]));
        }
        return highscoreList;
    }
}
