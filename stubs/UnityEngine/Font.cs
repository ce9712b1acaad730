// Stand-in for UnityEngine.Font: a dynamic font that draws requested characters into its material's texture.
namespace UnityEngine
{
    /// <summary>
    /// Repeated characters draw once, and drawing stops when the texture's pixel array is full.
    /// </summary>
    public sealed class Font : Object
    {
        internal bool hasGlyphs;
        string drawn = string.Empty;

        public Font(string name)
        {
            this.name = name;
            material = new Material();
            material.mainTexture = new Texture2D(64, 64);
        }

        public Material material { get; private set; }

        // 每个可见字符占纹理里的一个像素；没有字形的字体（空的 .ttf）什么也画不出
        public void RequestCharactersInTexture(string characters)
        {
            Color[] px = ((Texture2D)material.mainTexture).pixels;
            foreach (char ch in characters)
            {
                if (hasGlyphs && !char.IsWhiteSpace(ch) && drawn.IndexOf(ch) < 0 && drawn.Length < px.Length)
                {
                    px[drawn.Length] = new Color(1, 1, 1, 1);
                    drawn += ch;
                }
            }
        }
    }
}
