public class WorldMapScene : Scene
{
}
