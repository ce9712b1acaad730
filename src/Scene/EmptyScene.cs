public class EmptyScene : Scene
{
}
