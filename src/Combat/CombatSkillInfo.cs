// 技能名提示，actorType决定显示在哪一边
public class CombatSkillInfo : CombatLabel
{
    public int effectId;
    public int actorType;

    public static void Play(int effectId, int actorType)
    {
        CombatSkillInfo info = New<CombatSkillInfo>("CombatSkillInfo");
        info.effectId = effectId;
        info.actorType = actorType;
        // This is longer than the default one second, so the name stays for 1.5 seconds after its
        // wait.
        info.life = 1.5f;
        IRow row = EffectM.GetEffect(effectId);
        // An unknown effect id gives an empty text rather than null.
        info.text = row == null ? string.Empty : row.Query<string>("name");
    }
}
