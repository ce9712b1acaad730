// 协同例程里等待若干毫秒（引擎时钟）
public class WaitForMSeconds
{
    /// <summary>
    /// Delay in milliseconds, measured on the engine clock.
    /// </summary>
    public float ms;

    public WaitForMSeconds(float ms) { this.ms = ms; }
}
