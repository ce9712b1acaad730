/*
 * Runs coroutines as stacks of nested enumerators kept in a static list. DispatchService adds a
 * routine and steps it at once, and Update steps every routine whose wake time has come. Step runs
 * a yielded IEnumerator at once as a nested routine, turns a WaitForMSeconds into a wake time, and
 * treats any other yield as a wait of one Update call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// 游戏自己的协同例程调度，由Scheduler.Update每帧调Update推进；可yield null、WaitForMSeconds、嵌套的IEnumerator
public class Coroutine
{
    private class Routine
    {
        public Stack<IEnumerator> stack = new Stack<IEnumerator>();
        public GameObject owner;
        public bool hasOwner;
        public Action onFinish;
        public string name;
        public float wakeAt;
    }

    private static List<Routine> routines = new List<Routine>();

    // 立即执行到第一个yield；owner被销毁后例程停止，结束时调onFinish
    public static void DispatchService(IEnumerator routine, GameObject owner = null, Action onFinish = null, string name = "")
    {
        Routine r = new Routine();
        r.stack.Push(routine);
        r.owner = owner;
        // The cast tests for a real null, so an owner that is passed in and later destroyed still
        // counts, and Update drops the routine through Unity's destroyed check.
        r.hasOwner = (object)owner != null;
        r.onFinish = onFinish;
        r.name = name;
        routines.Add(r);
        Run(r);
    }

    public static void Update()
    {
        // Iterates over a copy, so a routine may start or end others while it runs.
        foreach (Routine r in routines.ToArray())
        {
            if (r.hasOwner && !r.owner)
            {
                // The routine is dropped without calling onFinish.
                routines.Remove(r);
                continue;
            }
            // 容许浮点累加的误差
            if (Time.time + 0.0001f >= r.wakeAt)
            {
                Run(r);
            }
        }
    }

    private static void Run(Routine r)
    {
        bool alive;
        try
        {
            alive = Step(r);
        }
        catch (Exception e)
        {
            // An exception ends the routine without onFinish; it is only logged.
            routines.Remove(r);
            Debug.LogError("协同例程" + r.name + "出错：" + e);
            return;
        }
        if (!alive)
        {
            routines.Remove(r);
            if (r.onFinish != null) r.onFinish();
        }
    }

    // 推进到下一个yield，整个例程结束返回false
    private static bool Step(Routine r)
    {
        while (true)
        {
            IEnumerator top = r.stack.Peek();
            if (!top.MoveNext())
            {
                r.stack.Pop();
                if (r.stack.Count == 0) return false;
                continue;
            }
            object y = top.Current;
            if (y is IEnumerator)
            {
                r.stack.Push((IEnumerator)y);
                continue;
            }
            // At Time.time 2.0, a wait of 500 ms sets wakeAt to 2.5; other yields keep an old
            // wakeAt, so the next Update runs the routine.
            if (y is WaitForMSeconds) r.wakeAt = Time.time + ((WaitForMSeconds)y).ms / 1000f;
            return true;
        }
    }
}
