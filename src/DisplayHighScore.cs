/*
 * Shows an online leaderboard and calls LeaderBoads.DownloadHighscores every 5 seconds. Start
 * fills the rows with placeholders. OnHighscoresDownloaded takes a downloaded list and rewrites
 * rank, name and score for every row that has an entry. While the static HighScoreAchive flag is
 * raised, the player's saved name and high score are posted to the board; the flag is cleared at
 * the end of every download.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DisplayHighScore : MonoBehaviour {
    
	public Text[] highscoreFields;
    public Text[] HighScoreFields;
    public Text[] NameText;
    public LeaderBoads highscoresManager;
	public bool youScore;
	public static bool HighScoreAchive;
	// Use this for initialization
	void Start () {
		for (int i = 0; i < highscoreFields.Length; i++) {
			highscoreFields [i].text = (i + 1) + ". Fetching...";
            // All three arrays are indexed up to the length of highscoreFields, so the other two
            // need at least as many entries.
            HighScoreFields[i].text = string.Empty;
            NameText[i].text = string.Empty;
		}
		StartCoroutine ("RefreshHighscores");
	}

	public void OnHighscoresDownloaded(Highscore[] highscoreList){
		// With ten or fewer entries on the board, the score is posted straight away.
		if (HighScoreAchive == true && highscoreList.Length <=10) {
			LeaderBoads.AddNewHighscore (PlayerPrefs.GetString("Name"), PlayerPrefs.GetInt("HighScore"));
		}
        for (int i = 0; i < highscoreFields.Length; i++) {
            highscoreFields[i].text = (i + 1) + "                                           ";
            if (i < highscoreList.Length) {
                NameText[i].text = highscoreList[i].username;
                HighScoreFields[i].text = string.Empty;
                HighScoreFields[i].text = highscoreList[i].score.ToString();
                if (HighScoreAchive == true)
                {
                    
                    // youScore is set at the first listed score that the player's high score beats,
                    // and that score is posted once.
                    if (UiManger.highScore > highscoreList[i].score)
                    {
                        youScore = true;
                    }
                    if (youScore)
                    {
                        Debug.Log("Score Added");
                        LeaderBoads.AddNewHighscore(PlayerPrefs.GetString("Name"), PlayerPrefs.GetInt("HighScore"));
                        youScore = false;
                        HighScoreAchive = false;
                    }
                }
			}
		}
		HighScoreAchive = false;
	}
	IEnumerator RefreshHighscores(){
		while (true) {
			highscoresManager.DownloadHighscores();
			yield return new WaitForSeconds(5);
		
		}
	}
}
