// Stand-in for the game's online high-score board server (not its code): boards kept in memory, served over
// HTTP on 127.0.0.1. GET /BOARD/add/NAME/SCORE keeps NAME's best score; GET /BOARD/get answers name|score lines,
// best first.
using System.Net;
using System.Text;

public static class Leaderboard
{
    static readonly Dictionary<string, Dictionary<string, int>> boards = new Dictionary<string, Dictionary<string, int>>();

    public static void Main(string[] args)
    {
        Start(int.Parse(args[0]));
        Console.WriteLine("Board server on http://127.0.0.1:" + args[0] + "/");
        Thread.Sleep(Timeout.Infinite);
    }

    public static HttpListener Start(int port)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        new Thread(() =>
        {
            while (listener.IsListening)
            {
                try { Answer(listener.GetContext()); }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException) { }
            }
        }) { IsBackground = true }.Start();
        return listener;
    }

    static void Answer(HttpListenerContext context)
    {
        string[] parts = context.Request.RawUrl.Split('/').Select(WebUtility.UrlDecode).ToArray();
        string reply = "";
        lock (boards)
        {
            if (!boards.TryGetValue(parts[1], out var board)) boards[parts[1]] = board = new Dictionary<string, int>();
            if (parts.Length == 5 && parts[2] == "add" && int.TryParse(parts[4], out int score))
            {
                if (!board.TryGetValue(parts[3], out int best) || score > best) board[parts[3]] = score;
            }
            else if (parts.Length == 3 && parts[2] == "get")
            {
                reply = string.Concat(board.OrderByDescending(e => e.Value).Select(e => e.Key + "|" + e.Value + "\n"));
            }
            else context.Response.StatusCode = 404;
        }
        byte[] body = Encoding.UTF8.GetBytes(reply);
        context.Response.OutputStream.Write(body);
        context.Response.Close();
    }
}
