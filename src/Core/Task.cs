using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class Task
{
    public Task(Task.TaskFunc func) { throw new NotImplementedException(); }
    public delegate void TaskFunc(object para, object[] list);
}
