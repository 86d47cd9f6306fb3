/*
 * Runs the leaderboard flow against a board server on a free local port. The game-over test ends a
 * run by putting a copy of the first bird at the player. It then expects the fetched board best
 * first, the saved name placed by its score, a posted score among many others, and a waiting text
 * when nothing answers. The menu test types names into the name prompt until one is free.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BoardTests
{
    /// <summary>
    /// The score is set before the bird arrives, and the 0.1 seconds of frames gives the game-over
    /// path time to react.
    /// </summary>
    static void EndRunWithScore(int score)
    {
        LevelHandler.Score = score;
        Play.AtPlayer(Play.Find<BirdInstaliator>("Birds").Birds[0]);
        Host.Run(0.1f);
    }

    [Fact]
    public void TheGameOverPanelListsTheBoardBestFirstAndPostsANewBest()
    {
        string board = Play.Board();
        Play.Get(board + "scores/add/ann/7");
        Play.Get(board + "scores/add/bob/12");
        Play.Fresh("Game", board);
        PlayerPrefs.SetString("Name", "cat");
        EndRunWithScore(9);
        DisplayHighScore display = Play.Find<DisplayHighScore>("GameOverPanel");
        // Read at once, only the fetched board shows: 12 above 7, with 9 not yet placed.
        Assert.Equal(new[] { "bob", "ann", "" }, display.NameText.Take(3).Select(t => t.text));
        Assert.Equal(new[] { "12", "7", "" }, display.HighScoreFields.Take(3).Select(t => t.text));
        Host.Run(5);
        // After five seconds, cat's 9 sits between 12 and 7.
        Assert.Equal(new[] { "bob", "cat", "ann" }, display.NameText.Take(3).Select(t => t.text));

        // Eleven more entries, p0 to p10, with scores 0, 2, ... 20.
        for (int i = 0; i <= 10; i++) Play.Get(board + "scores/add/p" + i + "/" + i * 2);
        Play.Fresh("Game", board);
        PlayerPrefs.SetString("Name", "dan");
        EndRunWithScore(9);
        Assert.Contains("dan|9", Play.Get(board + "scores/get"));

        // Play.Board(false) gives a port where no server runs.
        Play.Fresh("Game", Play.Board(false));
        EndRunWithScore(9);
        Host.Run(6);
        Assert.Equal("1. Fetching...", Play.Find<DisplayHighScore>("GameOverPanel").highscoreFields[0].text);
    }

    [Fact]
    public void AFreeNameIsRegisteredAndSavedWhileATakenOrEmptyOneIsAskedForAgain()
    {
        string board = Play.Board();
        Play.Get(board + "names/add/ann/0");
        Play.Fresh("Menu", board);
        Host.Frame();
        DisplayNames names = Play.Find<DisplayNames>("Names");
        // ann is already taken and the empty name is refused, so the prompt stays for both and
        // only bob is accepted.
        foreach (string name in new[] { "ann", "", "bob" })
        {
            Assert.NotNull(GameObject.Find("NamePanel"));
            Assert.Equal("", names.inputFied.text);
            names.inputFied.text = name;
            names.RefreshHighscores();
            Host.Run(0.1f);
        }
        Assert.Null(GameObject.Find("NamePanel"));
        Assert.Equal("bob", PlayerPrefs.GetString("Name"));
        Assert.Equal("ann|0\nbob|0\n", Play.Get(board + "names/get"));
    }
}
