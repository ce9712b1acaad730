public class InstanceScene : Scene
{
}
