// Stand-in for UnityEngine.Texture2D: a pixel array (blank until something draws into it).
namespace UnityEngine
{
    public sealed class Texture2D : Texture
    {
        internal Color[] pixels;

        public Texture2D(int width, int height)
        {
            pixels = new Color[width * height];
        }

        public Color[] GetPixels()
        {
            return (Color[])pixels.Clone();
        }
    }
}
