/*
 * Builds, for one skill level, an LPC array of property effects for two skills. Each method
 * returns the effects already in force and the next upgrades still to come. Each section uses a
 * small lookup table and turns skill_level into a table index. The section's current effect goes
 * straight into ret, while its next upgrade is stored in eff_list_info under the level that
 * unlocks it. eff_list picks which of those stored upgrades are emitted, and min_level keeps only
 * the earliest of the upgrades that repeat every ten levels. The upgrades are sorted and appended
 * after the current effects. The two methods share no state, and each only fills and returns
 * locals.
 */
using System;
using System.Collections.Generic;

using Value = Logic.LPC.LPCValue;
using ValueFactory = Logic.LPC.LPCValueFactory;
using Logic.LPC;

public partial class ScriptM
{
    /// <summary>
    /// 获得技能效果数值
    /// </summary>
    private static object EX_SKILLS_PROP_GOLD_SOUL(int skill_level)      // 黄金圣体属性更改，生效等级顺延
    {
        // Lowest unlock level found so far among the sections that repeat every ten levels
        // (offsets 1, 2, 3, 4, 6, 7, 8 and 9). It stays int.MaxValue when none of them has an
        // upgrade left. Usable skill_level runs from 0 to 34, since 35 indexes past the
        // seven-entry soul table below and throws IndexOutOfRangeException.
        int min_level = int.MaxValue;

        // 记录效果列表
        // 必须按照从小到大排序，且不能重复
        List<int> eff_list = new List<int>();
        // 记录效果详细信息
        Dictionary<int, Value> eff_list_info = new Dictionary<int, Value>();
        // Result array. The entries for effects already in force are appended as each section
        // runs, and the upcoming entries are appended at the end in ascending level order.
        Value ret = ValueFactory.CreateArray();
        Value temp_ret;
        Value temp_ret_sub;
        int prop_value;

        // 攻击臂力转换
        prop_value = new int[] { 0, 1, 2, 3, 0 }[(skill_level + 9) / 10];
        // The entry's level is this section's fixed offset (1 here), not the current skill level.
        // The other sections use 2, 3, 4, 6, 7, 8, 9, 5 and 10 the same way.
        if (prop_value > 0) {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(5));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(1));
            ret.AsArray.Add(temp_ret_sub);
        }

        // Gives the smallest level in the series 1, 11, 21, 31 that is above skill_level. For
        // example, 0 gives 1, 10 gives 1 + 19 / 10 * 10 = 11, and 12 gives 1 + 2 * 10 = 21.
        int active_level = 1 + (skill_level + 9) / 10 * 10;
        // The step table gives the amount added at that unlock, always 1 here. Its 0 at index 4
        // (level 31) makes sure that nothing is offered past the last step.
        prop_value = new int[] { 0, 1, 1, 1, 0 }[(active_level + 9) / 10];
        // An upgrade is kept only if it is earlier than every one stored so far. A stored upgrade
        // that is later undercut stays in eff_list_info but is never emitted, because only
        // min_level reaches eff_list. For example, at skill_level 1 this stores level 11, and then
        // the next section stores 2, which wins.
        if (active_level <= 21 && active_level < min_level && prop_value > 0) {
            min_level = active_level;
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(5));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(active_level));
            eff_list_info.Add(active_level, temp_ret_sub);
        }

        // 防御根骨转换
        prop_value = new int[] { 0, 1, 2, 3, 0 }[(skill_level + 8) / 10];
        if (prop_value > 0) {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(6));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(2));
            ret.AsArray.Add(temp_ret_sub);
        }

        active_level = 2 + (skill_level + 8) / 10 * 10;
        prop_value = new int[] { 0, 1, 1, 1, 0 }[(active_level + 8) / 10];
        // At skill_level 12 this upgrade is at level 22, which is not below the 21 already held,
        // so it is skipped.
        if (active_level <= 22 && active_level < min_level && prop_value > 0) {
            min_level = active_level;
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(6));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(active_level));
            eff_list_info.Add(active_level, temp_ret_sub);
        }

        // 速度总纲转换
        prop_value = new int[] { 0, 1, 2, 3, 0 }[(skill_level + 7) / 10];
        if (prop_value > 0) {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(8));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(3));
            ret.AsArray.Add(temp_ret_sub);
        }

        active_level = 3 + (skill_level + 7) / 10 * 10;
        prop_value = new int[] { 0, 1, 1, 1, 0 }[(active_level + 7) / 10];
        // At skill_level 12 the active level is 3 + 19 / 10 * 10 = 13, which is below 21, so
        // min_level becomes 13.
        if (active_level <= 28 && active_level < min_level && prop_value > 0) {
            min_level = active_level;
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(8));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(active_level));
            eff_list_info.Add(active_level, temp_ret_sub);
        }

        // 身法神力灵魂弱点无视
        prop_value = new int[] { 0, 1, 2, 3, 0 }[(skill_level + 6) / 10];
        if (prop_value > 0) {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(7));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(4));
            ret.AsArray.Add(temp_ret_sub);
        }

        active_level = 4 + (skill_level + 6) / 10 * 10;
        prop_value = new int[] { 0, 1, 1, 1, 0 }[(active_level + 6) / 10];
        if (active_level <= 24 && active_level < min_level && prop_value > 0) {
            min_level = active_level;
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(7));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(active_level));
            eff_list_info.Add(active_level, temp_ret_sub);
        }

        // 护盾每回合回复
        prop_value = new int[] { 0, 30, 60, 90, 0 }[(skill_level + 4) / 10];
        if (prop_value > 0) {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(2905));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(6));
            ret.AsArray.Add(temp_ret_sub);
        }

        active_level = 6 + (skill_level + 4) / 10 * 10;
        // Each unlock in these four shield sections adds a constant 30, which is why the step
        // table repeats 30.
        prop_value = new int[] { 0, 30, 30, 30, 0 }[(active_level + 4) / 10];
        if (active_level <= 26 && active_level < min_level && prop_value > 0) {
            min_level = active_level;
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(2905));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(active_level));
            eff_list_info.Add(active_level, temp_ret_sub);
        }

        // 第一阶段护盾每回合回复
        prop_value = new int[] { 0, 30, 60, 90, 0 }[(skill_level + 3) / 10];
        if (prop_value > 0) {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(2907));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(7));
            ret.AsArray.Add(temp_ret_sub);
        }

        active_level = 7 + (skill_level + 3) / 10 * 10;
        prop_value = new int[] { 0, 30, 30, 30, 0 }[(active_level + 3) / 10];
        if (active_level <= 27 && active_level < min_level && prop_value > 0) {
            min_level = active_level;
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(2907));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(active_level));
            eff_list_info.Add(active_level, temp_ret_sub);
        }

        // 第二阶段护盾每回合回复
        prop_value = new int[] { 0, 30, 60, 90, 0 }[(skill_level + 2) / 10];
        if (prop_value > 0) {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(2908));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(8));
            ret.AsArray.Add(temp_ret_sub);
        }

        active_level = 8 + (skill_level + 2) / 10 * 10;
        prop_value = new int[] { 0, 30, 30, 30, 0 }[(active_level + 2) / 10];
        if (active_level <= 28 && active_level < min_level && prop_value > 0) {
            min_level = active_level;
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(2908));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(active_level));
            eff_list_info.Add(active_level, temp_ret_sub);
        }
        // 第三阶段护盾每回合回复
        prop_value = new int[] { 0, 30, 60, 90, 0 }[(skill_level + 1) / 10];
        if (prop_value > 0) {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(2909));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(9));
            ret.AsArray.Add(temp_ret_sub);
        }

        active_level = 9 + (skill_level + 1) / 10 * 10;
        prop_value = new int[] { 0, 30, 30, 30, 0 }[(active_level + 1) / 10];
        if (active_level <= 29 && active_level < min_level && prop_value > 0) {
            min_level = active_level;
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(2909));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(active_level));
            eff_list_info.Add(active_level, temp_ret_sub);
        }

        // 回复灵魂力
        prop_value = new int[] { 0, 1, 1, 2, 2, 3, 4 }[skill_level / 5];
        if (prop_value > 0) {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(4694));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(5));
            ret.AsArray.Add(temp_ret_sub);
        }

        // The next unlock for each bucket is 5, 15, 25 or 30. Every step raises the value by
        // exactly 1, which is why the entry below hard-codes 1. The 40 for levels 30–34 exceeds
        // the cap, so nothing is listed there.
        active_level = new int[] { 5, 15, 15, 25, 25, 30, 40 }[skill_level / 5];
        if (active_level <= 30) {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(4694));
            temp_ret.AsArray.Add(ValueFactory.Create(1));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(active_level));
            // Unlike the ten-level sections, this upgrade goes straight into eff_list, so it is
            // listed alongside the single lowest ten-level upgrade. Its keys are multiples of 5
            // (5, 15, 25, 30), while the ten-level keys end in 1–4 or 6–9 and the keys below are
            // 10 and 20, so Dictionary.Add never meets a duplicate.
            eff_list.Add(active_level);
            eff_list_info.Add(active_level, temp_ret_sub);
        }

        // 恢复NP
        prop_value = new int[] { 0, 1, 2, 2 }[skill_level / 10];
        if (prop_value > 0) {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(4692));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(10));
            ret.AsArray.Add(temp_ret_sub);
        }

        // The next unlock is 10 or 20. The 30 and 40 entries fail the cap, so no upgrade is listed
        // from level 20 on.
        active_level = new int[] { 10, 20, 30, 40 }[skill_level / 10];
        if (active_level <= 20) {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(4692));
            temp_ret.AsArray.Add(ValueFactory.Create(1));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(active_level));
            eff_list.Add(active_level);
            eff_list_info.Add(active_level, temp_ret_sub);
        }

        // 有可激活的效果，则把最低的加入列表
        if (min_level != int.MaxValue) {
            // Adds at most one ten-level upgrade. For example, at skill_level 30 every candidate
            // is above its cap (31, 32, ..., 39), so min_level stays int.MaxValue and nothing is
            // added.
            eff_list.Add(min_level);
        }

        // 升序排列
        eff_list.Sort();

        // 转换为服务器端的属性格式
        for (int i = 0; i < eff_list.Count; ++i)
        {
            // Every key in eff_list was added to eff_list_info in the same step or through
            // min_level, so the indexer finds each one. For example, at skill_level 12 this
            // appends the upgrades at levels 13, 15 and 20, in that order, after the ten current
            // entries.
            ret.AsArray.Add(eff_list_info[eff_list[i]]);
        }

        // The LPC array Value is returned typed as object.
        return ret;
    }

    /// <summary>
    /// 获得技能效果数值
    /// </summary>
    private static object EX_SKILLS_PROP_GREAT_GODHEAD(int skill_level)
    {
        // Same layout as the method above, with five steps per ten-level section, caps up to 49,
        // finer soul and NP buckets, and two extra sections from level 40. Usable skill_level runs
        // from 0 to 54, since 55 indexes past the eleven-entry soul table and throws
        // IndexOutOfRangeException.
        int min_level = int.MaxValue;

        // 记录效果列表
        // 必须按照从小到大排序，且不能重复
        List<int> eff_list = new List<int>();
        // 记录效果详细信息
        Dictionary<int, Value> eff_list_info = new Dictionary<int, Value>();
        Value ret = ValueFactory.CreateArray();
        Value temp_ret;
        Value temp_ret_sub;
        int prop_value;

        // 攻击臂力转换
        prop_value = new int[] { 0, 1, 2, 3, 4, 5, 0 }[(skill_level + 9) / 10];
        if (prop_value > 0)
        {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(5));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(1));
            ret.AsArray.Add(temp_ret_sub);
        }

        // Gives the next level in 1, 11, 21, 31, 41, 51 that is above skill_level. For example,
        // skill_level 35 gives 1 + 44 / 10 * 10 = 41.
        int active_level = 1 + (skill_level + 9) / 10 * 10;
        prop_value = new int[] { 0, 1, 1, 1, 1, 1, 0 }[(active_level + 9) / 10];
        // A cap of 41 plus the zero step at index 6 keeps level 51 from being offered.
        if (active_level <= 41 && active_level < min_level && prop_value > 0)
        {
            min_level = active_level;
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(5));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(active_level));
            eff_list_info.Add(active_level, temp_ret_sub);
        }

        // 防御根骨转换
        prop_value = new int[] { 0, 1, 2, 3, 4, 5, 0 }[(skill_level + 8) / 10];
        if (prop_value > 0)
        {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(6));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(2));
            ret.AsArray.Add(temp_ret_sub);
        }

        active_level = 2 + (skill_level + 8) / 10 * 10;
        prop_value = new int[] { 0, 1, 1, 1, 1, 1, 0 }[(active_level + 8) / 10];
        if (active_level <= 42 && active_level < min_level && prop_value > 0)
        {
            min_level = active_level;
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(6));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(active_level));
            eff_list_info.Add(active_level, temp_ret_sub);
        }

        // 速度总纲转换
        prop_value = new int[] { 0, 1, 2, 3, 4, 5, 0 }[(skill_level + 7) / 10];
        if (prop_value > 0)
        {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(8));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(3));
            ret.AsArray.Add(temp_ret_sub);
        }

        active_level = 3 + (skill_level + 7) / 10 * 10;
        prop_value = new int[] { 0, 1, 1, 1, 1, 1, 0 }[(active_level + 7) / 10];
        if (active_level <= 48 && active_level < min_level && prop_value > 0)
        {
            min_level = active_level;
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(8));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(active_level));
            eff_list_info.Add(active_level, temp_ret_sub);
        }

        // 身法神力灵魂弱点无视
        prop_value = new int[] { 0, 1, 2, 3, 4, 5, 0 }[(skill_level + 6) / 10];
        if (prop_value > 0)
        {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(7));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(4));
            ret.AsArray.Add(temp_ret_sub);
        }

        active_level = 4 + (skill_level + 6) / 10 * 10;
        prop_value = new int[] { 0, 1, 1, 1, 1, 1, 0 }[(active_level + 6) / 10];
        if (active_level <= 44 && active_level < min_level && prop_value > 0)
        {
            min_level = active_level;
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(7));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(active_level));
            eff_list_info.Add(active_level, temp_ret_sub);
        }

        // 护盾每回合回复
        prop_value = new int[] { 0, 30, 60, 90, 120, 150, 0 }[(skill_level + 4) / 10];
        if (prop_value > 0)
        {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(2905));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(6));
            ret.AsArray.Add(temp_ret_sub);
        }

        active_level = 6 + (skill_level + 4) / 10 * 10;
        prop_value = new int[] { 0, 30, 30, 30, 30, 30, 0 }[(active_level + 4) / 10];
        if (active_level <= 46 && active_level < min_level && prop_value > 0)
        {
            min_level = active_level;
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(2905));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(active_level));
            eff_list_info.Add(active_level, temp_ret_sub);
        }

        // 第一阶段护盾每回合回复
        prop_value = new int[] { 0, 30, 60, 90, 120, 150, 0 }[(skill_level + 3) / 10];
        if (prop_value > 0)
        {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(2907));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(7));
            ret.AsArray.Add(temp_ret_sub);
        }

        active_level = 7 + (skill_level + 3) / 10 * 10;
        prop_value = new int[] { 0, 30, 30, 30, 30, 30, 0 }[(active_level + 3) / 10];
        if (active_level <= 47 && active_level < min_level && prop_value > 0)
        {
            min_level = active_level;
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(2907));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(active_level));
            eff_list_info.Add(active_level, temp_ret_sub);
        }

        // 第二阶段护盾每回合回复
        prop_value = new int[] { 0, 30, 60, 90, 120, 150, 0 }[(skill_level + 2) / 10];
        if (prop_value > 0)
        {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(2908));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(8));
            ret.AsArray.Add(temp_ret_sub);
        }

        active_level = 8 + (skill_level + 2) / 10 * 10;
        prop_value = new int[] { 0, 30, 30, 30, 30, 30, 0 }[(active_level + 2) / 10];
        if (active_level <= 48 && active_level < min_level && prop_value > 0)
        {
            min_level = active_level;
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(2908));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(active_level));
            eff_list_info.Add(active_level, temp_ret_sub);
        }

        // 第三阶段护盾每回合回复
        prop_value = new int[] { 0, 30, 60, 90, 120, 150, 0 }[(skill_level + 1) / 10];
        if (prop_value > 0)
        {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(2909));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(9));
            ret.AsArray.Add(temp_ret_sub);
        }

        active_level = 9 + (skill_level + 1) / 10 * 10;
        prop_value = new int[] { 0, 30, 30, 30, 30, 30, 0 }[(active_level + 1) / 10];
        if (active_level <= 49 && active_level < min_level && prop_value > 0)
        {
            min_level = active_level;
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(2909));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(active_level));
            eff_list_info.Add(active_level, temp_ret_sub);
        }

        // 回复灵魂力
        prop_value = new int[] {0, 1, 1, 2, 2, 3, 4, 4, 5, 6, 6}[skill_level / 5];
        if (prop_value > 0) {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(4694));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(5));
            ret.AsArray.Add(temp_ret_sub);
        }

        // The next unlock is one of 5, 15, 25, 30, 40 or 45, and 50 fails the cap from level 45
        // on. These keys are multiples of 5 and do not overlap the NP keys below or the 50 used by
        // the level-40 sections.
        active_level = new int[] {5, 15, 15, 25, 25, 30, 40, 40, 45, 50, 50}[skill_level / 5];
        if (active_level <= 45) {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(4694));
            temp_ret.AsArray.Add(ValueFactory.Create(1));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(active_level));
            eff_list.Add(active_level);
            eff_list_info.Add(active_level, temp_ret_sub);
        }

        // 恢复NP
        prop_value = new int[] {0, 0, 1, 1, 2, 2, 2, 3, 3, 3, 3}[skill_level / 5];
        if (prop_value > 0) {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(4692));
            temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(10));
            ret.AsArray.Add(temp_ret_sub);
        }

        // The next unlock is 10, 20 or 35. The 50 returned from level 35 on fails the cap, so no
        // NP upgrade is listed then.
        active_level = new int[] {10, 10, 20, 20, 35, 35, 35, 50, 50, 50, 50, 70}[skill_level / 5];
        if (active_level <= 35) {
            temp_ret = ValueFactory.CreateArray();
            temp_ret.AsArray.Add(ValueFactory.Create(4692));
            temp_ret.AsArray.Add(ValueFactory.Create(1));
            temp_ret_sub = ValueFactory.CreateMapping();
            temp_ret_sub.AsMapping.Add("prop", temp_ret);
            temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(active_level));
            eff_list.Add(active_level);
            eff_list_info.Add(active_level, temp_ret_sub);
        }

        // 增加致命打击
        if (skill_level >= 40) {
            // The guard keeps the index non-negative. Levels 40–49 give index 0, a value of 0 and
            // no current entry, and levels 50–59 give index 1 and 100.
            prop_value = new int[] { 0, 100 }[(skill_level - 40) / 10 ];
            if (prop_value > 0) {
                temp_ret = ValueFactory.CreateArray();
                temp_ret.AsArray.Add(ValueFactory.Create(497));
                temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
                temp_ret_sub = ValueFactory.CreateMapping();
                temp_ret_sub.AsMapping.Add("prop", temp_ret);
                temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(50));
                ret.AsArray.Add(temp_ret_sub);
            }

            // Levels 40–49 list an upgrade at level 50. From 50 on the table gives 60, which fails
            // the cap.
            active_level = new int[] { 50, 60 }[(skill_level - 40) / 10];
            if (active_level <= 50) {
                temp_ret = ValueFactory.CreateArray();
                temp_ret.AsArray.Add(ValueFactory.Create(497));
                temp_ret.AsArray.Add(ValueFactory.Create(100));
                temp_ret_sub = ValueFactory.CreateMapping();
                temp_ret_sub.AsMapping.Add("prop", temp_ret);
                temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(active_level));
                eff_list.Add(active_level);
                eff_list_info.Add(active_level, temp_ret_sub);
            }
        }

        // 增加暴击
        if (skill_level >= 40) {
            // Uses the same thresholds as the section above, so at level 50 and above two separate
            // current entries both carry level 50.
            prop_value = new int[] { 0, 100 }[(skill_level - 40) / 10 ];
            if (prop_value > 0) {
                temp_ret = ValueFactory.CreateArray();
                temp_ret.AsArray.Add(ValueFactory.Create(2797));
                temp_ret.AsArray.Add(ValueFactory.Create(prop_value));
                temp_ret_sub = ValueFactory.CreateMapping();
                temp_ret_sub.AsMapping.Add("prop", temp_ret);
                temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(50));
                ret.AsArray.Add(temp_ret_sub);
            }

            active_level = new int[] { 50, 60 }[(skill_level - 40) / 10];
            if (active_level <= 50) {
                // Key 50 can be held only by the upgrade just added above, and at levels 40–49 it
                // always is, so this branch runs. Adding the key again would make Dictionary.Add
                // throw, and listing 50 twice in eff_list would emit the entry twice. So both
                // id/value pairs go into one prop array, [497, 100, 2797, 100].
                if (eff_list_info.ContainsKey(active_level)) {
                    // 已有同等级效果，则合并到一起
                    temp_ret = eff_list_info[active_level].AsMapping["prop"];
                    temp_ret.AsArray.Add(ValueFactory.Create(2797));
                    temp_ret.AsArray.Add(ValueFactory.Create(100));
                    // Stores the same array that was just extended back under "prop". The entry
                    // and its key stay unchanged.
                    eff_list_info[active_level].AsMapping["prop"] = temp_ret;
                }
                else {
                    temp_ret = ValueFactory.CreateArray();
                    temp_ret.AsArray.Add(ValueFactory.Create(2797));
                    temp_ret.AsArray.Add(ValueFactory.Create(100));
                    temp_ret_sub = ValueFactory.CreateMapping();
                    temp_ret_sub.AsMapping.Add("prop", temp_ret);
                    temp_ret_sub.AsMapping.Add("level", ValueFactory.Create(active_level));
                    eff_list.Add(active_level);
                    eff_list_info.Add(active_level, temp_ret_sub);
                }
            }
        }

        // 有可激活的效果，则把最低的加入列表
        if (min_level != int.MaxValue) {
            // As in the other method, at most one ten-level upgrade is listed, and none once
            // skill_level passes 49.
            eff_list.Add(min_level);
        }

        // 升序排列
        eff_list.Sort();

        // 转换为服务器端的属性格式
        for (int i = 0; i < eff_list.Count; ++i) {
            // Each key in eff_list is present in eff_list_info, including the merged level-50
            // entry, which is emitted once.
            ret.AsArray.Add(eff_list_info[eff_list[i]]);
        }

        // Current entries come first in section order, followed by the upcoming entries in
        // ascending level order.
        return ret;
    }
} // end class ScriptM
