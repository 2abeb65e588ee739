// Engine stand-in: UnityEngine.Networking's web request. file:// URLs are read from disk, http(s)://
// ones are fetched with HttpClient in the background; the request is done when the data (or the
// error) is in, which a coroutine waits for by yielding Send().
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient s_Http = new HttpClient();
        Task<byte[]> m_Task;
        bool m_Done;

        public string url { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public string error { get; private set; }
        public bool isError { get { return error != null; } }

        public bool isDone
        {
            get
            {
                if (!m_Done && m_Task != null && m_Task.IsCompleted)
                {
                    // Data and error are moved in from the task only when isDone is read, so they
                    // stay null until something polls it. Any failed fetch, HTTP 404 included,
                    // sets error and thus isError, which Unity sets only for system errors.
                    if (m_Task.IsFaulted) error = m_Task.Exception.GetBaseException().Message;
                    else if (downloadHandler != null) downloadHandler.m_Data = m_Task.Result;
                    m_Done = true;
                }
                return m_Done;
            }
        }

        public UnityWebRequest(string url) { this.url = url; }

        public static UnityWebRequest GetTexture(string uri)
        {
            return new UnityWebRequest(uri) { downloadHandler = new DownloadHandlerTexture() };
        }

        public AsyncOperation Send()
        {
            if (url.StartsWith("file://"))
            {
                string path = url.Substring("file://".Length);
                m_Task = File.Exists(path) ? Task.FromResult(File.ReadAllBytes(path)) : Task.FromException<byte[]>(new FileNotFoundException("Cannot open " + path));
            }
            else
            {
                m_Task = s_Http.GetByteArrayAsync(url);
            }
            return new UnityWebRequestAsyncOperation { webRequest = this };
        }

        public void Dispose() { }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
        public override bool isDone { get { return webRequest.isDone; } }
    }

    public class DownloadHandler : IDisposable
    {
        internal byte[] m_Data;
        public byte[] data { get { return m_Data; } }
        public string text { get { return m_Data == null ? null : System.Text.Encoding.UTF8.GetString(m_Data); } }
        public void Dispose() { }
    }

    /// <summary>The downloaded image as a texture (null until data has arrived).</summary>
    public sealed class DownloadHandlerTexture : DownloadHandler
    {
        Texture2D m_Texture;

        public Texture2D texture
        {
            get
            {
                if (m_Texture == null && m_Data != null)
                {
                    m_Texture = new Texture2D(1, 1);
                    m_Texture.LoadImage(m_Data);
                }
                return m_Texture;
            }
        }
    }
}
