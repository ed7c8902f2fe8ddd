// Stand-in for the Android audio plugin (an AAR) that AudioCenter loads through AndroidJavaClass.
// It registers sound files under handles and logs each play; no sound device is used.
using System.Collections.Generic;

namespace UnityEngine.Android
{
    public class AudioBypass
    {
        readonly List<string> files = new List<string>();
        int nextStream;

        public static AudioBypass createInstance(object activity) => new AudioBypass();

        /// <summary>Registers a file and returns its handle.</summary>
        public int register(string file) { files.Add(file); return files.Count - 1; }

        /// <summary>Plays a registered handle: logs it and returns a stream id, or -1 for an unknown handle.</summary>
        public int play(int id, float left, float right, int priority, int loop, float rate)
        {
            if (id < 0 || id >= files.Count) return -1;
            Debug.Log($"[sound] play {id} {files[id]} volume {left:0.##}");
            return ++nextStream;
        }
    }
}
