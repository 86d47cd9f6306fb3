// The start: does the engine's part for the game. Loads the Menu, then plays the commands read from standard
// input, one a line; the board server's base address is the argument.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Scenes.BoardAddress = args.Length > 0 ? args[0] : Scenes.BoardAddress;
Host.SceneLoader = Scenes.Load;
Application.LoadLevel("Menu");
Host.Frame();
Dictionary<string, string> ads = new Dictionary<string, string>
{
    { "interstitial", "ShowInterstital" },
    { "life", "ShowRewardedWatchAdForLive" },
    { "cash", "ShowRewardedWatchAdForCash" },
    { "continue", "ShowRewardedWatchAd" },
};
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Trim().Split(' ', 2);
    string arg = words.Length > 1 ? words[1] : "";
    switch (words[0])
    {
        case "wait" when float.TryParse(arg, out float seconds):
            Host.Run(seconds);
            continue;
        case "show":
            Show();
            continue;
        case "load":
            Application.LoadLevel(arg);
            break;
        case "name":
            GameObject names = GameObject.Find("Names");
            if (names != null) names.GetComponent<DisplayNames>().inputFied.text = arg;
            Press("Names", "RefreshHighscores");
            break;
        case "claim":
            Press("DailyRewards", "ClaimPrize");
            break;
        case "pause":
            Press("Player", "PauseGame");
            break;
        case "restart":
            AdsManager.Instance.RestartScene();
            break;
        case "ad" when ads.ContainsKey(arg):
            AdsManager.Instance.SendMessage(ads[arg]);
            break;
        case "":
            continue;
        default:
            Console.WriteLine("Unknown command: " + line);
            continue;
    }
    Host.Frame();
}

static void Press(string objectName, string message)
{
    GameObject pressed = GameObject.Find(objectName);
    if (pressed == null) Console.WriteLine("No " + objectName + " in scene " + Host.Scene);
    else pressed.SendMessage(message);
}

static void Show()
{
    Console.WriteLine("scene " + Host.Scene + ", time " + Time.time.ToString("F2") + ", score " + LevelHandler.Score
        + ", Gameover " + LevelHandler.Gameover + ", Pause " + LevelHandler.Pause);
    Console.WriteLine("cash " + PlayerPrefs.GetInt("cash") + ", Live " + PlayerPrefs.GetInt("Live") + ", HighScore " + PlayerPrefs.GetInt("HighScore")
        + ", Name " + PlayerPrefs.GetString("Name") + ", AdnotavailablePanal " + AdsManager.AdnotavailablePanal);
    Console.WriteLine("objects: " + string.Join("; ", Object.FindObjectsOfType<Transform>().GroupBy(t => t.gameObject.name).Select(g => g.Key
        + (g.Count() > 5 ? " x" + g.Count() : string.Concat(g.Select(t => " (" + t.position.x.ToString("F1") + ", " + t.position.y.ToString("F1") + ")"))))));
    foreach (Renderer renderer in Object.FindObjectsOfType<Renderer>())
    {
        Console.WriteLine(renderer.gameObject.name + " emission " + renderer.material.GetColor("_EmissionColor").r.ToString("F2"));
    }
    foreach (IGrouping<GameObject, Text> texts in Object.FindObjectsOfType<Text>().GroupBy(t => t.gameObject))
    {
        Console.WriteLine(texts.Key.name + ": " + string.Join(" | ", texts.Select(t => t.text.Trim()).Where(t => t != "")));
    }
}
