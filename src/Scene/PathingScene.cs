public class PathingScene : Scene
{
}
