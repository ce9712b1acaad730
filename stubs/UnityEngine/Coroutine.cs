// Stand-in for UnityEngine.Coroutine: a routine started by StartCoroutine, resumed by the player loop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Step runs to the next yield; Ready resumes it no earlier than the next frame, when the
    /// seconds pass, the WWW completes or the yielded Coroutine ends, and never once its owner is
    /// destroyed.
    /// </summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal bool done;
        Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object wait;
        float resumeAt;
        int lastFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        // 运行到下一个 yield；嵌套的 IEnumerator 就地展开
        internal void Step()
        {
            lastFrame = Time.frameCount;
            while (stack.Count > 0 && !done)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                    break;
                }
                if (!more)
                {
                    stack.Pop();
                    continue;
                }
                wait = top.Current;
                if (wait is IEnumerator)
                {
                    stack.Push((IEnumerator)wait);
                    continue;
                }
                if (wait is WaitForSeconds)
                {
                    resumeAt = Time.time + ((WaitForSeconds)wait).seconds;
                }
                return;
            }
            done = true;
        }

        internal bool Ready()
        {
            if (done || lastFrame == Time.frameCount || !owner)
            {
                return false;
            }
            if (wait is WaitForSeconds)
            {
                return Time.time >= resumeAt;
            }
            if (wait is WWW)
            {
                return ((WWW)wait).Wait(PlayerLoop.paced ? 0 : 10000);
            }
            if (wait is Coroutine)
            {
                return ((Coroutine)wait).done;
            }
            return true;
        }
    }
}
