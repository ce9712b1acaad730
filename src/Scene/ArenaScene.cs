public class ArenaScene : Scene
{
}
