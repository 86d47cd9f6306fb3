/*
 * Checks a typed name against a downloaded list of high-score entries and records the outcome in
 * the static UiManger.Name flag. RefreshHighscores asks highscoresManager for the download, and
 * OnHighscoresDownloaded receives the resulting array. An empty or already listed name sets the
 * flag false and calls uiManger.getNameAndId. Any other name sets it true and is submitted with a
 * score of 0. AdFailedToLoadEventArgs only carries a Message string.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Security.Cryptography;






#region Verificaiton System

public class DisplayNames : MonoBehaviour
{
    public LeadBoradForName highscoresManager;
    public InputField inputFied;


    public bool Dublicat_Name;


    public UiManger uiManger;


    public void OnHighscoresDownloaded(Highscore[] highscoreList)
    {
        Debug.Log("Name: " + inputFied.text);
        Debug.Log("highscoreList Length: " + highscoreList.Length);

        // An empty name is handled like a taken one, so it is never submitted.
        if (inputFied.text == string.Empty) //Empty
        {

            UiManger.Name = false;
            uiManger.getNameAndId();
   
        }
        else if (highscoreList.Length <= 0) // Not Users found
        {
            Debug.Log("i am in <= 0 function");
            LeadBoradForName.AddNewHighscores(inputFied.text, 0);
            UiManger.Name = true;
        }
        else if (highscoreList.Length >= 1)
        {



            // The i < Length guard keeps the extra pass from indexing past the end.
            for (int i = 0; i <= highscoreList.Length; i++)
            {
                if (i < highscoreList.Length)
                {
                    Debug.Log("highscoreList[i].username: " + highscoreList[i].username);
                    if (inputFied.text == highscoreList[i].username)
                    {
                        // On the first match the flag goes false and the loop stops, so later
                        // entries cannot reset it to true.
                        UiManger.Name = false;
                        Debug.Log("UiManger.Name: " + UiManger.Name);
                        Debug.Log("I m in");
                        uiManger.getNameAndId();
                        break;
                    }
                    else
                    {

                        UiManger.Name = true;

                    }
                }
            }
            // For input "b" against entries "a" and "b", entry "a" sets true, then "b" sets false
            // and breaks, so nothing is submitted.
            if (UiManger.Name == true)
            {
                LeadBoradForName.AddNewHighscores(inputFied.text, 0);
            }

        }
    



    }
     
    public void RefreshHighscores()
    {
        highscoresManager.DownloadHighscores();
    }
}

#endregion

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs {
        public string Message {
            get;
            set;
        }
    }
}
