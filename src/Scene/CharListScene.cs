public class CharListScene : Scene
{
}
