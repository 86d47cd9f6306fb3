using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's scenes on the engine stand-in, against a board server started here.</summary>
static class Play
{
    /// <summary>The address of a new board server, or of a free port where none runs.</summary>
    public static string Board(bool up = true)
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        if (up) Leaderboard.Start(port);
        return "http://127.0.0.1:" + port + "/";
    }

    public static string Get(string url)
    {
        return new HttpClient().GetStringAsync(url).Result;
    }

    /// <summary>A new player's first start of the scene: nothing saved, no power-up left on.</summary>
    public static void Fresh(string scene, string board = null)
    {
        Host.Clear();
        PlayerPrefs.DeleteAll();
        KnifeInstantiator.Enery3 = KnifeInstantiator.Enery4 = false;
        UnityEngine.Random.InitState(3);
        Scenes.BoardAddress = board ?? Board(false);
        Host.SceneLoader = Scenes.Load;
        Load(scene);
    }

    public static void Load(string scene)
    {
        Application.LoadLevel(scene);
        Host.Frame();
    }

    public static GameObject[] Named(string name)
    {
        return Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).Where(o => o.name == name).ToArray();
    }

    public static T Find<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    /// <summary>Drops a copy of a scene prefab at the player, as a bird or an egg arrives there.</summary>
    public static GameObject AtPlayer(GameObject prefab)
    {
        return Object.Instantiate(prefab, GameObject.Find("Player").transform.position, Quaternion.identity);
    }
}
