using Logic.LPC;

// 游戏对象：new Property(LPCMapping dbase内容，含"rid")；属性QueryAttrib(a)读dbase顶层的a，技能在"skills"映射（技能id -> 等级）
public class Property
{
    public Dbase dbase;
    public SkillContainer skill;

    public Property(LPCMapping data)
    {
        dbase = new Dbase(data);
        skill = new SkillContainer(dbase);
    }

    public string GetRid() { return dbase.Query("rid", string.Empty); }

    // raw：只读对象自己的dbase（这里没有别的数据层，两种都读dbase）
    public LPCValue Query(string path, bool raw = false) { return dbase.Query(path); }
    public T Query<T>(string path, bool raw = false) { return LPCValue.To<T>(dbase.Query(path)); }

    public int QueryAttrib(string attrib) { return dbase.Query(attrib, 0); }

    public int GetSkill(int skillId)
    {
        LPCValue lv = skill.GetAllSkills()[skillId];
        return lv == null ? 0 : lv.AsInt;
    }

    public int GetFixedSkill(int skillId) { return GetSkill(skillId); }
}
