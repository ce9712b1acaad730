public class StaticMapScene : Scene
{
}
