/*
 * Stand-in for Unity's audio, animation and rendering leftovers, none of which outputs anything:
 * AudioClip and AudioSource (playing for the clip's length), Animator parameters, Renderer,
 * SpriteRenderer, Material, TextMesh, Sprite, Texture2D (PNG size only), GUIUtility, the inspector
 * attributes, and WWW (a real GET for http and https, a file read for file://).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public int samples, channels, frequency;
        public float length { get { return frequency > 0 ? (float)samples / frequency : 0; } }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency };
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        float playingUntil = float.NegativeInfinity;

        public bool isPlaying { get { return Time.unscaledTime < playingUntil; } }
        /// <summary>
        /// Unity's Play restarts the source's clip from its start. Here it only pushes the end of
        /// isPlaying out to this clip's end when that is later, exactly as PlayOneShot does, and a
        /// null clip changes nothing.
        /// </summary>
        public void Play() { PlayOneShot(clip); }

        public void PlayOneShot(AudioClip shot)
        {
            if (shot != null) playingUntil = Math.Max(playingUntil, Time.unscaledTime + shot.length);
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public void SetTrigger(string name) { parameters[name] = true; }
    }

    [Serializable]
    public class Material
    {
        public Color color = Color.white;
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class Texture : Object
    {
        public virtual int width { get; protected set; }
        public virtual int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        /// <summary>Takes the size from PNG data; anything else fails.</summary>
        public bool LoadImage(byte[] data)
        {
            byte[] signature = { 137, 80, 78, 71, 13, 10, 26, 10 };
            if (data == null || data.Length < 24) return false;
            for (int i = 0; i < 8; i++) if (data[i] != signature[i]) return false;
            width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
            height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
            return true;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            // The rect and pivot are ignored here, while Unity's Sprite.Create uses them to choose
            // the texture area and the sprite's origin.
            return new Sprite { texture = texture };
        }
    }

    public static class GUIUtility
    {
        /// <summary>The GUI matrix's rotation; kept, never drawn.</summary>
        public static float rotation;
        public static Vector2 pivot;
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { rotation += angle; pivot = pivotPoint; }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class RequireComponent : Attribute { public RequireComponent(Type type) { } }

    public class WWW
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
        readonly Task<byte[]> download;
        string failure;

        public WWW(string url)
        {
            download = Fetch(url);
        }

        async Task<byte[]> Fetch(string url)
        {
            try
            {
                var uri = new Uri(url);
                if (uri.IsFile) return await File.ReadAllBytesAsync(uri.LocalPath);
                if (uri.Scheme != "http" && uri.Scheme != "https") throw new InvalidOperationException("unsupported protocol " + uri.Scheme);
                using (HttpResponseMessage response = await client.GetAsync(uri))
                {
                    if (!response.IsSuccessStatusCode) throw new InvalidOperationException((int)response.StatusCode + " " + response.ReasonPhrase);
                    return await response.Content.ReadAsByteArrayAsync();
                }
            }
            catch (Exception e)
            {
                failure = e.Message;
                return null;
            }
        }

        public bool isDone { get { return download.IsCompleted; } }
        public string error { get { return isDone ? failure : null; } }
        public byte[] bytes { get { return isDone ? download.Result : null; } }
        public string text { get { return bytes == null ? "" : System.Text.Encoding.UTF8.GetString(bytes); } }
    }
}
