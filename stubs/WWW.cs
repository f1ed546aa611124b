// Plain stand-in for the Unity engine, which is not rebuilt here: the file at the url is read at once.
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Loads the file at a url.
    /// </summary>
    public class WWW
    {
        public bool isDone = false;
        public string error = null;
        public byte[] bytes = new byte[0];

        public WWW(string url) {
            try {
                bytes = File.ReadAllBytes(url);
            }
            catch(Exception exception) {
                error = exception.Message;
            }
            isDone = true;
        }
    }
}
