using System;
using System.Reflection;

public partial class ScriptM
{
	// 按名字调用公式：找到同名的私有静态公式，调用后把结果转成T
	public static T Formula<T>(string name, object[] args) {
		MethodInfo m = typeof(ScriptM).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static);
		if (m == null) {
			throw new ArgumentException("没有公式：" + name);
		}
		object ret = m.Invoke(null, BindingFlags.DoNotWrapExceptions, null, args, null);
		if (ret is T) {
			return (T)ret;
		}
		return (T)Convert.ChangeType(ret, typeof(T));
	}

	// 宠物天赋升到level级的消耗
	private static object CALC_PET_EVALUATION_COST(int level) {
		return 100 * level * level;
	}

	// 特技从1级升到当前等级的总消耗：第l级升到l+1级需要100*l
	private static object EX_SKILLS_UPGRADE_ALL_COST(Property pro) {
		int cost = 0, lv;
		foreach (int sid in pro.skill.GetAllSkills().Keys) {
			lv = pro.GetSkill(sid);
			cost += 50 * lv * (lv - 1);
		}
		return cost;
	}

	// 技能威力系数（百分比）：每级4%，最高100%
	private static object CALC_SKILL_POWER_CO(int level) {
		return Math.Min(100, 4 * level);
	}

	// 玩家等级对应的最大生命
	private static object CALC_LEVEL_MAX_HP(int level) {
		return 100 * level + 50;
	}
}
