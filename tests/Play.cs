using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's scenes on the engine stand-in, against a board server started here.</summary>
static class Play
{
    public static readonly string Board = StartBoard();

    static string StartBoard()
    {
        int port = FreePort();
        Leaderboard.Start(port);
        return "http://127.0.0.1:" + port + "/";
    }

    public static int FreePort()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    /// <summary>A new player's first start of the scene: nothing saved, no power-up left on.</summary>
    public static void Fresh(string scene, string board = null)
    {
        Host.Clear();
        PlayerPrefs.DeleteAll();
        KnifeInstantiator.Enery3 = KnifeInstantiator.Enery4 = false;
        UnityEngine.Random.InitState(3);
        Scenes.BoardAddress = board ?? Board;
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
