namespace UnityEngine
{
    public sealed class Coroutine : YieldInstruction
    {
    }
}
