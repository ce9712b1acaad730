/*
 * Abstract message display; AlartImpl is the game-object version.
 */
namespace Logic
{
    public abstract class Alart
    {
        public abstract void Show(string msg);
    }
}
