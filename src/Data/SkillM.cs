/*
 * Looks up a skill's etc/skill row by skill_id and returns null for an unknown id.
 */
using System.Collections.Generic;

// 技能配置（etc/skill）
public class SkillM
{
	private static Dictionary<int, Row> skills = RowTable.LoadById("etc/skill", "skill_id");

	public static IRow GetSkillInfo(int skillId) {
		Row r;
		return skills.TryGetValue(skillId, out r) ? r : null;
	}
}
