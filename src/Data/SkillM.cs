using System.Collections.Generic;

// 技能配置（etc/skill）
public class SkillM
{
	private static Dictionary<int, Row> skills = new Dictionary<int, Row>();

	static SkillM() {
		foreach (Row r in RowTable.Load("etc/skill")) {
			skills[r.Query<int>("skill_id")] = r;
		}
	}

	public static IRow GetSkillInfo(int skillId) {
		Row r;
		return skills.TryGetValue(skillId, out r) ? r : null;
	}
}
