public class LoginScene : Scene
{
}
