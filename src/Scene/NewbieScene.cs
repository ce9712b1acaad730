public class NewbieScene : Scene
{
}
