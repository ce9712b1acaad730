public class TaskInstanceScene : Scene
{
}
