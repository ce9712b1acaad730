using Logic.LPC;

public class SkillContainer
{
    private readonly Dbase dbase;

    public SkillContainer(Dbase dbase) { this.dbase = dbase; }

    // dbase里的"skills"映射，没有就建一个空的
    public LPCMapping GetAllSkills()
    {
        LPCValue v = dbase.Query("skills");
        if (v == null || !v.IsMapping)
        {
            dbase.Set("skills", LPCValueFactory.CreateMapping());
            v = dbase.Query("skills");
        }
        return v.AsMapping;
    }
}
