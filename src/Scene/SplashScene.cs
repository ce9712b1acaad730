public class SplashScene : Scene
{
}
