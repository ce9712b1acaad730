// Stand-in for UnityEngine.Animation: named clips with a length (field clips="idle:1.0,damage:0.5"), played once on the game clock.
using System.Globalization;

namespace UnityEngine
{
    /// <summary>
    /// Only one clip is tracked: Play replaces it, and it stops counting as playing once Time.time
    /// reaches its start plus its length.
    /// </summary>
    public sealed class Animation : Behaviour
    {
        public string clips = string.Empty;
        string playing;
        float end;

        public AnimationClip GetClip(string name)
        {
            foreach (string item in clips.Split(','))
            {
                string[] kv = item.Split(':');
                if (kv.Length == 2 && kv[0].Trim() == name)
                {
                    return new AnimationClip { name = name, length = float.Parse(kv[1], CultureInfo.InvariantCulture) };
                }
            }
            return null;
        }

        public bool Play(string name)
        {
            AnimationClip c = GetClip(name);
            if (c == null)
            {
                return false;
            }
            playing = name;
            end = Time.time + c.length;
            return true;
        }

        public bool IsPlaying(string name)
        {
            return playing == name && Time.time < end;
        }

        public bool isPlaying { get { return playing != null && Time.time < end; } }

        public void Stop()
        {
            playing = null;
        }
    }

    public sealed class AnimationClip : Object
    {
        public float length { get; internal set; }
    }
}
