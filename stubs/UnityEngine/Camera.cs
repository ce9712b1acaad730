// Stand-in for UnityEngine.Camera: only whether it is enabled.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
    }
}
