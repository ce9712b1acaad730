public class CharCreateScene : Scene
{
}
