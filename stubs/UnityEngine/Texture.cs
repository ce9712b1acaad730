// Stand-in for UnityEngine.Texture: base of textures.
namespace UnityEngine
{
    public class Texture : Object
    {
    }
}
