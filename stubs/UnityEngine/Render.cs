// Stand-in for what renders, animates or sounds in Unity (UnityEngine.dll): it keeps what it is given.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public Material() { name = "Material"; }
        public Material(Material source) { name = source.name; values = new Dictionary<string, object>(source.values); }
        public void SetColor(string property, Color value) => values[property] = value;
        public void SetFloat(string property, float value) => values[property] = value;
        public void SetTexture(string property, Texture value) => values[property] = value;
        public Color GetColor(string property) => values.TryGetValue(property, out var v) ? (Color)v : default;
        public float GetFloat(string property) => values.TryGetValue(property, out var v) ? (float)v : 0;
        public Texture GetTexture(string property) => values.TryGetValue(property, out var v) ? (Texture)v : null;
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public enum TextureFormat { ARGB32 }

    public class Texture2D : Texture
    {
        readonly Color[] pixels;
        public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; name = string.Empty; }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }
        public Color GetPixel(int x, int y) => pixels[Math.Clamp(y, 0, height - 1) * width + Math.Clamp(x, 0, width - 1)];
        public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = color; }
        /// <summary>
        /// This does nothing here, while in Unity it uploads the set pixels to the GPU.
        /// </summary>
        public void Apply(bool updateMipmaps) { }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        /// <summary>
        /// This stub ignores rect and pivot and always wraps the whole texture, while Unity cuts
        /// the sprite from the rect.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, name = texture.name };
    }

    public class Renderer : Component
    {
        Material[] mats = { new Material() };
        public bool enabled { get; set; } = true;
        public Material[] materials { get => mats; set => mats = value; }
        /// <summary>
        /// In Unity this getter gives the renderer its own copy of the material, but here it
        /// returns the shared entry itself.
        /// </summary>
        public Material material { get => mats[0]; set => mats[0] = value; }
    }

    public class MeshRenderer : Renderer { }

    public class Mesh : Object
    {
        public Vector3[] vertices = { Vector3.zero };
        public Color[] colors = { Color.white };
        public int vertexCount => vertices.Length;
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh;
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh;
        /// <summary>
        /// Unity's mesh getter copies a shared mesh for this object, but here it is the same mesh
        /// as sharedMesh.
        /// </summary>
        public Mesh mesh { get => sharedMesh; set => sharedMesh = value; }
    }

    public class TrailRenderer : Renderer
    {
        public float time;
    }

    public class AnimationCurve { }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Animator : Behaviour
    {
        public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public void SetFloat(string name, float value) => parameters[name] = value;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && (bool)v;
    }

    public class TextMesh : Component
    {
        public string text = string.Empty;
        public Color color = Color.white;
        public float characterSize = 1;
    }

    public class AudioClip : Object
    {
        public float length = 1;
    }

    // Plays by naming its clip on the host's output, standing in for the phone's speaker.
    public class AudioSource : Behaviour
    {
        float endsAt;
        bool playing;
        public AudioClip clip;
        public float volume = 1;
        public bool loop;
        public bool isPlaying => playing && (loop || Time.realtime < endsAt);
        public void Play()
        {
            if (clip == null) return;
            playing = true;
            endsAt = Time.realtime + clip.length;
            Host.Output("sound: " + clip.name);
        }
        public void Stop() => playing = false;
    }
}
