/// <summary>
/// True only when the clip's fly_ani row exists with kind 2.
/// </summary>
public class WindFlyM
{
    public static bool IsWindFlayAni(string ani)
    {
        FlyAwayAniInfo info = FlyAwayM.Find(ani);
        return info != null && info.kind == 2;
    }
}
