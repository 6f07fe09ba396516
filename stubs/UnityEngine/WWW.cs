// Stand-in for UnityEngine.WWW (Unity engine stand-in, see README.md): an http(s) URL is fetched
// with HttpClient, a file:// or jar:file://folder!/entry URL is read from disk; it is done once
// the data or the error is in, and yields like Unity's.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task<byte[]> task;

        public WWW(string url)
        {
            task = url.StartsWith("http") ? client.GetByteArrayAsync(url)
                : Task.Run(() => File.ReadAllBytes(new Uri(url.Replace("jar:file:", "file:").Replace("!/", "/")).LocalPath));
        }

        public bool isDone => task.IsCompleted;

        public override bool keepWaiting => !isDone;

        public string error => task.IsFaulted ? task.Exception.InnerException.Message : null;

        public byte[] bytes => task.Status == TaskStatus.RanToCompletion ? task.Result : new byte[0];

        public void Dispose()
        {
        }
    }
}
