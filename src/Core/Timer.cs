/*
 * Runs each registered task once, when the engine clock reaches its due time. Pending timers live
 * in one static table keyed by name, so a new timer with a taken name replaces the old one. Update
 * must be called regularly for any timer to fire.
 */
using System.Collections.Generic;
using UnityEngine;

// 定时器：new Timer(名字, 秒数, task)即登记，到时(引擎时钟)执行一次；同名的新定时器顶替旧的
public class Timer
{
    private static Dictionary<string, Timer> timers = new Dictionary<string, Timer>();

    private string name;
    private float due;
    private Task task;

    public Timer(string name, float interval, Task task)
    {
        this.name = name;
        this.due = Time.time + interval;
        this.task = task;
        timers[name] = this;
    }

    public static void Delete(string name) { timers.Remove(name); }

    public static void Update()
    {
        foreach (Timer t in new List<Timer>(timers.Values))
        {
            Timer cur;
            // Skips a timer that is not yet due (within 0.0001 s), or one deleted or replaced by a
            // task that ran earlier in this pass. The entry is removed before Run, so a task can
            // register its own name again.
            if (Time.time + 0.0001f < t.due || !timers.TryGetValue(t.name, out cur) || cur != t) continue;
            timers.Remove(t.name);
            t.task.Run(t.name);
        }
    }
}
