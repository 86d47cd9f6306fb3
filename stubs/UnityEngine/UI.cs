// Stand-in for the Unity engine (not Unity's code): UI text and the web request, over real HTTP.
using System;
using System.Net;
using System.Net.Http;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class InputField : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequest
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        string url;
        public string error;
        public readonly DownloadHandler downloadHandler = new DownloadHandler();

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest { url = uri };
        }

        /// <summary>Sends the request and waits for it; the coroutine that yields it resumes next frame.</summary>
        public UnityWebRequest SendWebRequest()
        {
            try
            {
                HttpResponseMessage response = client.GetAsync(url).Result;
                downloadHandler.text = response.Content.ReadAsStringAsync().Result;
                if (!response.IsSuccessStatusCode) error = "HTTP " + (int)response.StatusCode;
            }
            catch (Exception e)
            {
                error = e.GetBaseException().Message;
            }
            return this;
        }

        public static string EscapeURL(string s)
        {
            return WebUtility.UrlEncode(s);
        }
    }

    public class DownloadHandler
    {
        public string text = "";
    }
}
