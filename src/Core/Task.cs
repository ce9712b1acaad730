/// <summary>
/// Wraps a callback so Run can invoke it with one parameter and extra arguments.
/// </summary>
public class Task
{
    public delegate void TaskFunc(object para, object[] list);

    private TaskFunc func;

    public Task(Task.TaskFunc func) { this.func = func; }

    internal void Run(object para, params object[] list) { func(para, list); }
}
