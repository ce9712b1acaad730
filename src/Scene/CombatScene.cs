public class CombatScene : Scene
{
}
