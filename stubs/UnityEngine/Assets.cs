// Stand-in for the Unity engine's assets and media components: Resources (PNG files under
// Assets/Resources beside the program), Sprite, Texture, Texture2D, AudioClip, SpriteRenderer,
// Animator (a clip of timed keys set by the scene), ParticleSystem and AudioSource (state only).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public class Sprite : Object { }
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class AudioClip : Object { }

    public static class Resources
    {
        static readonly Dictionary<(string, Type), Object> s_dicLoaded = new Dictionary<(string, Type), Object>();

        public static string Root => Path.Combine(AppContext.BaseDirectory, "Assets", "Resources");

        /// <summary>The asset at Assets/Resources/path.png, or null when there is no such file.</summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            string file = Path.Combine(Root, path + ".png");
            return File.Exists(file) ? Asset<T>(file) : null;
        }

        /// <summary>Every asset in the folder, ordered by the number in its name (2 before 10).</summary>
        public static T[] LoadAll<T>(string path) where T : Object, new()
        {
            string dir = Path.Combine(Root, path);
            if (!Directory.Exists(dir)) return new T[0];
            return Directory.GetFiles(dir, "*.png")
                .OrderBy(f => int.TryParse(Regex.Match(Path.GetFileName(f), @"\d+").Value, out int n) ? n : 0)
                .ThenBy(f => f, StringComparer.Ordinal)
                .Select(Asset<T>).ToArray();
        }

        static T Asset<T>(string file) where T : Object, new()
        {
            if (!s_dicLoaded.TryGetValue((file, typeof(T)), out Object asset))
                s_dicLoaded[(file, typeof(T))] = asset = new T { name = Path.GetFileNameWithoutExtension(file) };
            return (T)asset;
        }

        public static void UnloadUnusedAssets() { }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class ParticleSystem : Component
    {
        public float duration = 1f;
        public float startLifetime = 0.5f;
    }

    /// <summary>Plays its clip, a list of (seconds, action) keys, while enabled on an active object.</summary>
    public class Animator : Behaviour
    {
        public List<(float, Action<GameObject>)> keys = new List<(float, Action<GameObject>)>();
        float m_fTime;
        int m_nNext;

        public void Rebind() { m_fTime = 0; m_nNext = 0; }

        internal void Advance(float dt)
        {
            if (!gameObject.activeInHierarchy) { Rebind(); return; }
            if (!m_bEnabled) return;
            m_fTime += dt;
            while (m_nNext < keys.Count && keys[m_nNext].Item1 <= m_fTime + 1e-6f && m_bEnabled && !m_bDestroyed)
                keys[m_nNext++].Item2(gameObject);
        }
    }

    /// <summary>Keeps playing state only, and logs what was played for the host to show.</summary>
    public class AudioSource : Behaviour
    {
        public static readonly List<string> s_lstPlayed = new List<string>();

        public bool loop;
        bool m_bPlaying;
        float m_fStart;

        // A clip that does not loop ends after a second, the placeholder clips' length.
        public bool isPlaying => m_bPlaying && (loop || Engine.s_fRealTime - m_fStart < 1f);

        public void Play() { m_bPlaying = true; m_fStart = Engine.s_fRealTime; s_lstPlayed.Add(name); }
        public void Stop() => m_bPlaying = false;
        public void PlayOneShot(AudioClip clip, float volumeScale = 1f) => s_lstPlayed.Add(clip != null ? clip.name : name);
    }
}
