// Stands in for the Unity engine: sprites, textures and WWW downloads.
using System;
using System.Buffers.Binary;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    // Only the size is kept, read from the PNG's header.
    public class Texture2D
    {
        public int width, height;

        internal Texture2D(byte[] png)
        {
            width = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16));
            height = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20));
        }
    }

    // Only the rect is kept.
    public class Sprite
    {
        public Rect rect;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { rect = rect };
    }

    // Downloads in the background: http and https over HttpClient, file:// from disk.
    public class WWW
    {
        static readonly HttpClient s_Client = new HttpClient();
        readonly Task<byte[]> m_Task;

        public WWW(string url)
        {
            m_Task = Task.Run(() => url.StartsWith("file://") ? File.ReadAllBytesAsync(new Uri(url).LocalPath) : s_Client.GetByteArrayAsync(url));
        }

        public bool isDone => m_Task.IsCompleted;
        public string error => m_Task.IsFaulted ? m_Task.Exception.InnerException.Message : null;
        public string text => Encoding.UTF8.GetString(m_Task.Result);
        public Texture2D texture => new Texture2D(m_Task.Result);
    }
}
