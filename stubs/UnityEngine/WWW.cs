// Engine stand-in: WWW and WWWForm. A file:// URL or a plain path is read from disk, http(s)://
// goes over HttpClient (a GET, or a form POST when a form is given); the work runs in the
// background and a coroutine yielding the WWW resumes once isDone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }

        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }

        /// <summary>The fields url-encoded, as the request body carries them.</summary>
        public byte[] data
        {
            get
            {
                using (var content = new FormUrlEncodedContent(fields)) return content.ReadAsByteArrayAsync().Result;
            }
        }
    }

    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient s_Client = new HttpClient();

        readonly Task m_Task;
        byte[] m_Bytes;
        string m_Error;

        public string url { get; private set; }

        public WWW(string url) : this(url, (WWWForm)null) { }

        public WWW(string url, WWWForm form)
        {
            this.url = url;
            m_Task = Task.Run(() => Load(form));
        }

        async Task Load(WWWForm form)
        {
            try
            {
                if (url.StartsWith("http://") || url.StartsWith("https://"))
                {
                    HttpResponseMessage resp = form == null
                        ? await s_Client.GetAsync(url)
                        : await s_Client.PostAsync(url, new FormUrlEncodedContent(form.fields));
                    m_Bytes = await resp.Content.ReadAsByteArrayAsync();
                    if (!resp.IsSuccessStatusCode) m_Error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                }
                else
                {
                    string path = url.StartsWith("file://") ? url.Substring(7) : url;
                    while (path.StartsWith("//")) path = path.Substring(1);
                    m_Bytes = File.ReadAllBytes(path);
                }
            }
            catch (Exception e)
            {
                m_Error = e.Message;
                m_Bytes = new byte[0];
            }
        }

        public bool isDone { get { return m_Task.IsCompleted; } }

        public override bool keepWaiting { get { return !isDone; } }

        /// <summary>Null on success, else what went wrong.</summary>
        public string error { get { return isDone ? m_Error : null; } }

        public byte[] bytes { get { return isDone ? m_Bytes : new byte[0]; } }

        public string text { get { return Encoding.UTF8.GetString(bytes); } }

        public float progress { get { return isDone ? 1f : 0f; } }

        public void Dispose() { }
    }
}
