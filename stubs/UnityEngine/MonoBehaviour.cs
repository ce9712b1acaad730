// Stand-in for UnityEngine.MonoBehaviour: a script whose messages (Awake, Start, Update, ...) the player loop calls by reflection.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine(this, routine);
            PlayerLoop.routines.Add(c);
            c.Step();
            return c;
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in PlayerLoop.routines)
            {
                if (c.owner == this)
                {
                    c.done = true;
                }
            }
        }
    }
}
