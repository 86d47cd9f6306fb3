using UnityEngine;
using UnityEngine.UI;

public class LevelHandler : MonoBehaviour
{

    public static int Score;
    public static int NextEgg;
    public static bool Pause;
    public static bool Gameover;
    public Text ScoreText;
    public GameObject GameOverPanel;

    void Awake()
    {
        Score = 0;
        NextEgg = 0;
        Pause = false;
        Gameover = false;
        MovingBirds.Speed = MovingBirds.startSpeed;
    }

    // Update is called once per frame
    void Update()
    {
        ScoreText.text = Score.ToString();
    }

    public void PauseGame()
    {
        Pause = !Pause;
    }

    /// <summary>
    /// A bird that reaches the player ends the run; a new best score is saved.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Bird" || other.tag == "Bird2")
        {
            Gameover = true;
            GameOverPanel.SetActive(true);
            if (Score > PlayerPrefs.GetInt("HighScore"))
            {
                PlayerPrefs.SetInt("HighScore", Score);
                UiManger.highScore = Score;
                DisplayHighScore.HighScoreAchive = true;
            }
        }
    }
}
