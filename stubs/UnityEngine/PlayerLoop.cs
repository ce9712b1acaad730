// Stand-in for the Unity engine's player loop: what the engine does between frames.
using System;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        public static void Reset() { throw new NotImplementedException(); }
        public static void RunFrame() { throw new NotImplementedException(); }
        public static void RunUntilQuit(bool paceToClock, int maxFrames) { throw new NotImplementedException(); }
    }
}
