// Stand-in for UnityEngine.Material: holds the texture a font draws into.
namespace UnityEngine
{
    public class Material : Object
    {
        public Texture mainTexture { get; set; }
    }
}
