public class FullScreenUIScene : Scene
{
}
