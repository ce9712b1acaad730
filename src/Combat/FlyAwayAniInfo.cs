// 击飞/风吹动作的参数（etc/fly_ani）：kind 1击飞、2风吹
public class FlyAwayAniInfo
{
    public string ani;
    public int kind;
    /// <summary>
    /// time is the flight length in seconds; height is the peak of the arc.
    /// </summary>
    public float time;
    public float distance;
    public float height;
}
