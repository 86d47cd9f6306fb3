using System.Collections.Generic;
using LanleRex;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, laid out as the editor would: Menu, Loading and Game.
/// </summary>
public static class Scenes
{
    /// <summary>The board server's base address.</summary>
    public static string BoardAddress = "http://127.0.0.1:8080/";

    public static void Load(string scene)
    {
        if (scene == "Menu") Menu();
        else if (scene == "Loading") Application.LoadLevel("Game");
        else if (scene == "Game") Game();
        else Debug.Log("No scene " + scene);
    }

    static GameObject Make(string name, float x = 0, float y = 0, string tag = "Untagged")
    {
        GameObject o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, 0);
        return o;
    }

    static Text[] Texts(GameObject o, int count)
    {
        Text[] texts = new Text[count];
        for (int i = 0; i < count; i++) texts[i] = o.AddComponent<Text>();
        return texts;
    }

    public static void Menu()
    {
        Make("AdsManager").AddComponent<AdsManager>();
        Make("Music").AddComponent<DontDestryOnLoad>();

        GameObject namePanel = Make("NamePanel");
        InputField field = namePanel.AddComponent<InputField>();
        UiManger ui = Make("Canvas").AddComponent<UiManger>();
        ui.NamePanel = namePanel;
        ui.NameInput = field;
        GameObject names = Make("Names");
        LeadBoradForName board = names.AddComponent<LeadBoradForName>();
        board.webURL = BoardAddress + "names/";
        DisplayNames display = names.AddComponent<DisplayNames>();
        display.highscoresManager = board;
        display.inputFied = field;
        display.uiManger = ui;

        GameObject daily = Make("DailyRewards");
        daily.AddComponent<DailyRewards>().rewards = new List<Reward>
        {
            new Reward { unit = "cash", reward = 100 },
            new Reward { unit = "Live", reward = 1 },
            new Reward { unit = "cash", reward = 250 },
        };
        daily.AddComponent<IntegrationDailyRewards>();

        Make("Stars").AddComponent<AnimatingUi>().Star = GameObject.Prefab("Star", "Untagged");
    }

    /// <summary>
    /// The player stands on the left in the middle lane; birds come from the right along lanes y = 2, 0, -2.
    /// </summary>
    public static void Game()
    {
        GameObject killMusic = GameObject.Prefab("KillMsic", "Untagged");
        GameObject knife = Weapon(GameObject.Prefab("Knife", "Knife"), killMusic);
        knife.AddComponent<KnifeMove>();
        GameObject[] knives = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            knives[i] = Weapon(Make("Knife" + (i + 2), -7, 1 - i, "Knife"), killMusic);
            knives[i].AddComponent<KnifeMove3>();
            knives[i].SetActive(false);
        }
        GameObject[] bullets = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            bullets[i] = Weapon(GameObject.Prefab("Bulet" + (i + 1), "Knife"), killMusic);
            bullets[i].AddComponent<BuletMoveSpeed>();
        }

        GameObject gameOverPanel = Make("GameOverPanel");
        gameOverPanel.SetActive(false);
        LeaderBoads board = gameOverPanel.AddComponent<LeaderBoads>();
        board.webURL = BoardAddress + "scores/";
        DisplayHighScore display = gameOverPanel.AddComponent<DisplayHighScore>();
        display.highscoresManager = board;
        display.highscoreFields = Texts(gameOverPanel, 10);
        display.HighScoreFields = Texts(gameOverPanel, 10);
        display.NameText = Texts(gameOverPanel, 10);

        GameObject player = Make("Player", -8, 0);
        player.AddComponent<Collider>();
        LevelHandler level = player.AddComponent<LevelHandler>();
        level.ScoreText = Make("ScoreText").AddComponent<Text>();
        level.GameOverPanel = gameOverPanel;

        GameObject birds = Make("Birds");
        BirdInstaliator spawner = birds.AddComponent<BirdInstaliator>();
        spawner.Pos = new[] { Make("Lane1", 10, 2).transform, Make("Lane2", 10, 0).transform, Make("Lane3", 10, -2).transform };
        spawner.Birds = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            spawner.Birds[i] = Drifting(GameObject.Prefab("Bird" + i, i < 3 ? "Bird" : "Bird2"));
        }
        for (int i = 3; i < 5; i++)
        {
            BirdHitCheck check = spawner.Birds[i].AddComponent<BirdHitCheck>();
            check.Enery1 = Drifting(GameObject.Prefab("Egg1", "egg1"));
            check.Enery2 = Drifting(GameObject.Prefab("Egg2", "egg2"));
            check.Enery3 = Drifting(GameObject.Prefab("Egg3", "egg3"));
            check.Enery4 = Drifting(GameObject.Prefab("Egg4", "egg4"));
        }
        spawner.timer = 1.2f;
        spawner.SpeedingUpImage = Make("SpeedingUpImage");
        spawner.SpeedingUpImage.SetActive(false);

        KnifeInstantiator thrower = player.AddComponent<KnifeInstantiator>();
        thrower.Knife = knife;
        thrower.Knife2 = knives[0];
        thrower.Knife3 = knives[1];
        thrower.KniftPos = Make("KnifePos", -7, 0).transform;
        thrower.KniftPos2 = Make("KnifePos2", -7, 1).transform;
        thrower.KniftPos3 = Make("KnifePos3", -7, 0).transform;
        thrower.BuletPos1 = Make("BuletPos1", -7, 2);
        thrower.BuletPos2 = Make("BuletPos2", -7, -2);
        thrower.Bulets1 = bullets[0];
        thrower.Bulets2 = bullets[1];
        thrower.birdInstator = birds;
        thrower.FlikerLight = Make("FlikerLight");

        CloudInstantiator clouds = Make("Clouds").AddComponent<CloudInstantiator>();
        clouds.Cloud = Drifting(GameObject.Prefab("Cloud", "Cloud"));
        clouds.CloudPos = Make("CloudPos", 11, 4).transform;

        foreach (float x in new[] { -12f, 13f })
        {
            GameObject edge = Make("Edge", x, 0);
            edge.AddComponent<Collider>().size = new Vector3(1, 60, 1);
            edge.AddComponent<EneryDestoyer>();
        }

        GameObject background = Make("Background");
        background.AddComponent<Renderer>();
        background.AddComponent<EnvChange>();
    }

    static GameObject Weapon(GameObject o, GameObject killMusic)
    {
        o.AddComponent<Collider>().size = new Vector3(0.8f, 0.3f, 1);
        o.AddComponent<BirdAndKnifeDestroyer>().KillMsic = killMusic;
        return o;
    }

    static GameObject Drifting(GameObject o)
    {
        o.AddComponent<Collider>();
        o.AddComponent<MovingBirds>();
        return o;
    }
}
