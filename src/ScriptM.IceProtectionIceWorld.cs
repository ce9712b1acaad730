/*
 * Builds, for a given skill level, a list of attribute entries as an LPC array of mappings. Each
 * method works through a fixed sequence of rows. Each row looks up its current value in a step
 * table indexed by the skill level and, if that value is nonzero, appends a mapping holding a
 * three-element prop array (id, value, text id) and a level. Each row also works out the next
 * level at which its value rises and how large that rise is. Only the nearest of those upcoming
 * rises, plus the rows that are always offered, is kept in a side table and appended after all
 * current entries, sorted by level.
 */
using Logic.LPC;
using System;
using System.Collections.Generic;

using UnityEngine;

public partial class ScriptM
{
    /// <summary>
    /// Returns an LPCValue array, typed as object, with the entries in effect at skill_level first
    /// and the upcoming ones after. For example, at skill_level 12 all seven rows give nonzero
    /// current entries. The upcoming levels are 13, 15 and 20, because row three's step at 13 is
    /// nearer than row one's at 16, and the hit rows at 15 and 20 are always added.
    /// </summary>
    private static object EX_SKILLS_PROP_ICE_PROTECTION(int skill_level)
    {
        // Lowest next-step level offered so far by the competing rows; int.MaxValue means no row
        // has offered one yet.
        int level = int.MaxValue;
        // Levels whose upcoming entries will be emitted: the two hit rows add theirs directly, and
        // the winning competitor is added at the end.
        List<int> attached_levels = new List<int>();
        // Upcoming entries keyed by level. Keys never collide because each row's next level has
        // its own last digit (1/6, 2/7, 3/8, 4, 5, 9, 0), so Dictionary.Add does not throw. Offers
        // that later lose the nearest-step contest stay here unused.
        Dictionary<int, LPCValue> lpc_dict_mid_tbl = new Dictionary<int, LPCValue>();

        // Current entries are appended to this array in row order as they are built; upcoming
        // entries are appended only after the sort below.
        LPCValue lpc_array_proplist = LPCValueFactory.CreateArray();
        {
            {
                // Index (skill_level + 4) / 5 steps up at levels 1, 6, 11, 16, 21 and 26. For
                // example, skill_level 7 gives index 2 and value 20. Skill level 0 lands on the
                // leading 0, so nothing is emitted.
                int prop_value = new int[] { 0, 10, 20, 40, 60, 90, 120, 0 }[(skill_level + 4) / 5];
                if (prop_value > 0)
                {
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(4736));    // AM_FROZEN
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20363));   // 防护
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    // A current entry's level is fixed at the row's first step level (here 1), not
                    // at skill_level; the other rows follow the same pattern.
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(1));
                    lpc_array_proplist.AsArray.Add(lpc_map_tmp);
                }

                // Rounds up to the row's next step: the next multiple of 5 plus the row offset 1,
                // so skill_level 7 gives 11.
                int levelnum = (skill_level + 4) / 5 * 5 + 1;
                // This index is always one more than the current one, so the table holds the rise
                // between consecutive values of the table above. At skill_level 7 the index is 3,
                // giving 20, which is 40 minus 20. The index stays inside the table only while
                // skill_level is at most 30, which bounds the input this method accepts.
                prop_value = new int[] { 0, 10, 10, 20, 20, 30, 30, 0 }[(levelnum + 4) / 5];
                // Offers the next step only if skill_level is within this row's cap, the step is
                // nearer than any earlier offer and the rise is nonzero. The trailing 0 in the
                // table also stops offers after the last step.
                if (skill_level <= 26 && levelnum < level && prop_value > 0)
                {
                    level = levelnum;
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(4736));    // AM_FROZEN
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20363));   // 防护
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(levelnum));
                    // Recorded only; it is emitted later only if its level is still the minimum
                    // after every competing row has run.
                    lpc_dict_mid_tbl.Add(levelnum, lpc_map_tmp);
                }
            }
            { 
                // Offset 3 moves this row's steps to levels 2, 7, 12, 17, 22 and 27; skill_level 2
                // gives index 1 and value 500.
                int prop_value = new int[] { 0, 500, 1000, 1800, 2600, 3800, 5000, 0 }[(skill_level + 3) / 5];
                if (prop_value > 0)
                {
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(4706));    // AM_FORCE
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20432));   // 抵抗
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(2));
                    lpc_array_proplist.AsArray.Add(lpc_map_tmp);
                }

                int levelnum = (skill_level + 3) / 5 * 5 + 2;
                // At skill_level 12 the current index is 3 (1800), the next step is 17, and the
                // rise at index 4 is 800, which is 2600 minus 1800.
                prop_value = new int[] { 0, 500, 500, 800, 800, 1200, 1200, 0 }[(levelnum + 3) / 5];
                // Checked against the running minimum, so a nearer step from an earlier row
                // suppresses this one. At skill_level 0, row one has already set level to 1, so
                // this row's 2 is not offered.
                if (skill_level <= 27 && levelnum < level && prop_value > 0)
                {
                    level = levelnum;
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(4706));    // AM_FORCE
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20432));   // 抵抗
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(levelnum));
                    lpc_dict_mid_tbl.Add(levelnum, lpc_map_tmp);
                }
            }
            { 
                // Steps at levels 3, 8, 13, 18, 23 and 28, with values 1, 2, 4, 6, 9 and 12.
                int prop_value = new int[] { 0, 1, 2, 4, 6, 9, 12, 0 }[(skill_level + 2) / 5];
                if (prop_value > 0)
                {
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(4141));    // AM_FIRE
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20363));   // 防护
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(3));
                    lpc_array_proplist.AsArray.Add(lpc_map_tmp);
                }

                int levelnum = (skill_level + 2) / 5 * 5 + 3;
                prop_value = new int[] { 0, 1, 1, 2, 2, 3, 3, 0 }[(levelnum + 2) / 5];
                // At skill_level 12 this row's next level is 13 with a rise of 2. That beats row
                // one's 16, so 13 becomes the new minimum and is the offer that survives.
                if (skill_level <= 28 && levelnum < level && prop_value > 0)
                {
                    level = levelnum;
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(4141));    // AM_FIRE
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20363));   // 防护
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(levelnum));
                    lpc_dict_mid_tbl.Add(levelnum, lpc_map_tmp);
                }
            }
            {
                // Ten-level row: index (skill_level + 6) / 10 steps up at 4, 14 and 24, so only
                // three nonzero values exist.
                int prop_value = new int[] { 0, 2000, 5000, 10000, 0 }[(skill_level + 6) / 10];
                if (prop_value > 0)
                {
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(4704));    // AM_poison
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20432));   // 抵抗
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(4));
                    lpc_array_proplist.AsArray.Add(lpc_map_tmp);
                }

                int levelnum = (skill_level + 6) / 10 * 10 + 4;
                // The next level ends in 4, and 2000, 3000 and 5000 are the differences of the
                // table above. When skill_level is 24 or higher, the index reaches the trailing 0
                // and nothing is offered.
                prop_value = new int[] { 0, 2000, 3000, 5000, 0 }[(levelnum + 6) / 10];
                if (skill_level <= 24 && levelnum < level && prop_value > 0)
                {
                    level = levelnum;
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(4704));    // AM_poison
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20432));   // 抵抗
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(levelnum));
                    lpc_dict_mid_tbl.Add(levelnum, lpc_map_tmp);
                }
            }
            {
                // Steps at 5, 15 and 25, each adding exactly 1.
                int prop_value = new int[] { 0, 1, 2, 3, 0 }[(skill_level + 5) / 10];
                if (prop_value > 0)
                {
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(639));    // hit
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20363));   // 防护
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(5));
                    lpc_array_proplist.AsArray.Add(lpc_map_tmp);
                }

                // The next level ends in 5. Unlike the rows above, this row is not compared with
                // level.
                int levelnum = (skill_level + 5) / 10 * 10 + 5;
                // Indexed by the current step rather than the next one, because every rise in this
                // row is 1. Index 3 (skill_level 25 and above) reads 0, so nothing is offered once
                // the last step is reached.
                prop_value = new int[] { 1, 1, 1, 0 }[(skill_level + 5) / 10];
                // Because the table already reads 0 at 25, offers are in practice limited to
                // skill_level 24 and below.
                if (skill_level <= 25 && prop_value > 0)
                {
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(639));    // hit
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20363));   // 防护
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(levelnum));
                    // Attached immediately, so this row's next step is listed whatever the
                    // nearest-step contest decides.
                    attached_levels.Add(levelnum);
                    lpc_dict_mid_tbl.Add(levelnum, lpc_map_tmp);
                }
            }
            {
                // Steps at 9, 19 and 29 with values 1, 3 and 6; the stored level 9 matches the
                // first step.
                int prop_value = new int[] { 0, 1, 3, 6, 0 }[(skill_level + 1) / 10];
                if (prop_value > 0)
                {
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(4143));    // AM_ICE
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20432));   // 抵抗
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(9));
                    lpc_array_proplist.AsArray.Add(lpc_map_tmp);
                }

                int levelnum = (skill_level + 1) / 10 * 10 + 9;
                // Again one above the current index, so 1, 2 and 3 are the rises from 0 to 1, 1 to
                // 3 and 3 to 6.
                prop_value = new int[] { 0, 1, 2, 3, 0 }[(levelnum + 1) / 10];
                if (skill_level <= 29 && levelnum < level && prop_value > 0)
                {
                    level = levelnum;
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(4143));    // AM_ICE
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20432));   // 抵抗
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(levelnum));
                    lpc_dict_mid_tbl.Add(levelnum, lpc_map_tmp);
                }
            }
            {
                // Indexed by skill_level / 10, so the values 1, 2 and 3 start at 10, 20 and 30.
                int prop_value = new int[] { 0, 1, 2, 3, 0 }[skill_level / 10];
                if (prop_value > 0)
                {
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(639));    // hit
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20432));   // 抵抗
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(10));
                    lpc_array_proplist.AsArray.Add(lpc_map_tmp);
                }

                // Next multiple of 10; skill_level 12 gives 20.
                int levelnum = skill_level / 10 * 10 + 10;
                // Same current-index table as the other hit row. Skill level 30 reads index 3 and
                // yields 0, so the last offer is level 30, made for skill_level 20 to 29.
                prop_value = new int[] { 1, 1, 1, 0 }[skill_level / 10];
                if (skill_level <= 30 && prop_value > 0)
                {
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(639));    // hit
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20432));   // 抵抗
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(levelnum));
                    attached_levels.Add(levelnum);
                    lpc_dict_mid_tbl.Add(levelnum, lpc_map_tmp);
                }
            }

            // Adds the single nearest competing step, if any row offered one. At skill_level 30
            // every competing row is over its cap, so level stays int.MaxValue and nothing is
            // added.
            if (level != int.MaxValue)
                attached_levels.Add(level);

            // Needed because the hit rows' levels were added before the competitor's and may be
            // higher; at skill_level 12, [15, 20, 13] becomes [13, 15, 20].
            attached_levels.Sort();

            // Every listed level has a table entry, since each addition to attached_levels is
            // paired with an Add to the dictionary, so the indexer does not throw.
            for (int i = 0; i < attached_levels.Count; i++)
                lpc_array_proplist.AsArray.Add(lpc_dict_mid_tbl[attached_levels[i]]);
        }
        // The LPCValue array itself is returned through the object return type.
        return lpc_array_proplist;
    }

    /// <summary>
    /// Built the same way as the method above, but with eight rows, different ids and tables, and a
    /// different final check. At skill_level 0 no current entries appear, and the upcoming levels
    /// are 1, 5 and 10.
    /// </summary>
    private static object EX_SKILLS_PROP_ICE_WORLD(int skill_level)
    {
        int level = int.MaxValue;

        List<int> attached_levels = new List<int>();

        // Keys stay distinct here too, because the next levels end in 1, 2/7, 3/8, 4, 5, 6, 9 and
        // 0.
        Dictionary<int, LPCValue> lpc_dict_mid_tbl = new Dictionary<int, LPCValue>();

        LPCValue lpc_array_proplist = LPCValueFactory.CreateArray();
        {
            {
                // Ten-level row starting at 1: (skill_level + 9) / 10 steps up at 1, 11 and 21,
                // giving 10, 30 and 60.
                int prop_value = new int[] { 0, 10, 30, 60, 0 }[(skill_level + 9) / 10];
                if (prop_value > 0)
                {
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(4721));    // AM_WORLD_ICE
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20451));   // 减缓
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(1));
                    lpc_array_proplist.AsArray.Add(lpc_map_tmp);
                }

                int levelnum = (skill_level + 9) / 10 * 10 + 1;
                // The rises 10, 20 and 30 are 10 − 0, 30 − 10 and 60 − 30. Above skill_level 30
                // this index would pass the table's end, so this method also accepts skill levels
                // only up to 30.
                prop_value = new int[] { 0, 10, 20, 30, 0 }[(levelnum + 9) / 10];
                if (skill_level <= 21 && levelnum < level && prop_value > 0)
                {
                    level = levelnum;
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(4721));    // AM_WORLD_ICE
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20451));   // 减缓
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(levelnum));
                    lpc_dict_mid_tbl.Add(levelnum, lpc_map_tmp);
                }
            }
            {
                // Offset 3 puts this row's steps at levels 2, 7, 12, 17, 22 and 27.
                int prop_value = new int[] { 0, 10, 20, 40, 60, 90, 120, 0 }[(skill_level + 3) / 5];
                if (prop_value > 0)
                {
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(4699));    // AM_WORLD_FORCE
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20177));   // 攻击
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(2));
                    lpc_array_proplist.AsArray.Add(lpc_map_tmp);
                }

                int levelnum = (skill_level + 3) / 5 * 5 + 2;
                // Rises of 10, 10, 20, 20, 30 and 30 at the next level ending in 2 or 7.
                prop_value = new int[] { 0, 10, 10, 20, 20, 30, 30, 0 }[(levelnum + 3) / 5];
                if (skill_level <= 27 && levelnum < level && prop_value > 0)
                {
                    level = levelnum;
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(4699));    // AM_WORLD_FORCE
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20177));   // 攻击
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(levelnum));
                    lpc_dict_mid_tbl.Add(levelnum, lpc_map_tmp);
                }
            }
            {
                // Same tables as the row above but with offset 2, stepping at 3, 8, ... 28. At
                // skill_level 5 the current value is 10, and the next step is at 8 with a rise of
                // 10.
                int prop_value = new int[] { 0, 10, 20, 40, 60, 90, 120, 0 }[(skill_level + 2) / 5];
                if (prop_value > 0)
                {
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(4720));    // AM_WORLD_FIRE
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20451));   // 减缓
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(3));
                    lpc_array_proplist.AsArray.Add(lpc_map_tmp);
                }

                int levelnum = (skill_level + 2) / 5 * 5 + 3;
                prop_value = new int[] { 0, 10, 10, 20, 20, 30, 30, 0 }[(levelnum + 2) / 5];
                if (skill_level <= 28 && levelnum < level && prop_value > 0)
                {
                    level = levelnum;
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(4720));    // AM_WORLD_FIRE
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20451));   // 减缓
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(levelnum));
                    lpc_dict_mid_tbl.Add(levelnum, lpc_map_tmp);
                }
            }
            {
                // Steps at 4, 14 and 24, with rises 2000, 3000 and 5000 offered at the next level
                // ending in 4.
                int prop_value = new int[] { 0, 2000, 5000, 10000, 0 }[(skill_level + 6) / 10];
                if (prop_value > 0)
                {
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(4704));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20177));   // 攻击
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(4));
                    lpc_array_proplist.AsArray.Add(lpc_map_tmp);
                }

                int levelnum = (skill_level + 6) / 10 * 10 + 4;
                prop_value = new int[] { 0, 2000, 3000, 5000, 0 }[(levelnum + 6) / 10];
                if (skill_level <= 24 && levelnum < level && prop_value > 0)
                {
                    level = levelnum;
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(4704));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20177));   // 攻击
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(levelnum));
                    lpc_dict_mid_tbl.Add(levelnum, lpc_map_tmp);
                }
            }
            {
                // Hit row with steps at 5, 15 and 25; as in the method above, its next step is
                // always attached.
                int prop_value = new int[] { 0, 1, 2, 3, 0 }[(skill_level + 5) / 10];
                if (prop_value > 0)
                {
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(639));    // hit
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20451));   // 减缓
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(5));
                    lpc_array_proplist.AsArray.Add(lpc_map_tmp);
                }

                int levelnum = (skill_level + 5) / 10 * 10 + 5;
                // Index 3 (skill_level 25 to 30) reads 0, so level 25 is offered only for
                // skill_level 15 to 24.
                prop_value = new int[] { 1, 1, 1, 0 }[(skill_level + 5) / 10];
                if (skill_level <= 25 && prop_value > 0)
                {
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(639));    // hit
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20451));   // 减缓
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(levelnum));
                    attached_levels.Add(levelnum);
                    lpc_dict_mid_tbl.Add(levelnum, lpc_map_tmp);
                }
            }
            {
                // Steps at 6, 16 and 26 with values 1, 3 and 6; the stored first level is 6.
                int prop_value = new int[] { 0, 1, 3, 6, 0 }[(skill_level + 4) / 10];
                if (prop_value > 0)
                {
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(4142));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20451));   // 减缓
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(6));
                    lpc_array_proplist.AsArray.Add(lpc_map_tmp);
                }

                int levelnum = (skill_level + 4) / 10 * 10 + 6;
                // The next level ends in 6. At skill_level 16 the current index is 2 (value 3), so
                // the next step is 26 with a rise of 3.
                prop_value = new int[] { 0, 1, 2, 3, 0 }[(levelnum + 4) / 10];
                // Capped at 26, and past that the index reads the trailing 0 anyway.
                if (skill_level <= 26 && levelnum < level && prop_value > 0)
                {
                    level = levelnum;
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(4142));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20451));   // 减缓
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(levelnum));
                    lpc_dict_mid_tbl.Add(levelnum, lpc_map_tmp);
                }
            }
            {
                // Steps at 9, 19 and 29 with values 1000, 2400 and 4000.
                int prop_value = new int[] { 0, 1000, 2400, 4000, 0 }[(skill_level + 1) / 10];
                if (prop_value > 0)
                {
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(4707));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20177));   // 攻击
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(9));
                    lpc_array_proplist.AsArray.Add(lpc_map_tmp);
                }

                int levelnum = (skill_level + 1) / 10 * 10 + 9;
                // The rises 1000, 1400 and 1600 are the differences of the table above. At
                // skill_level 19 the next step is 29, adding 1600.
                prop_value = new int[] { 0, 1000, 1400, 1600, 0 }[(levelnum + 1) / 10];
                if (skill_level <= 29 && levelnum < level && prop_value > 0)
                {
                    level = levelnum;
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(4707));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20177));   // 攻击
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(levelnum));
                    lpc_dict_mid_tbl.Add(levelnum, lpc_map_tmp);
                }
            }
            {
                // Steps at 10, 20 and 30 through skill_level / 10.
                int prop_value = new int[] { 0, 1, 2, 3, 0 }[skill_level / 10];
                if (prop_value > 0)
                {
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(639));    // hit
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20177));   // 攻击
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(10));
                    lpc_array_proplist.AsArray.Add(lpc_map_tmp);
                }

                // Next multiple of 10, attached directly whenever the table below gives 1, that is
                // for skill_level 0 to 29.
                int levelnum = skill_level / 10 * 10 + 10;
                prop_value = new int[] { 1, 1, 1, 0 }[skill_level / 10];
                if (skill_level <= 30 && prop_value > 0)
                {
                    LPCValue lpc_array_prop = LPCValueFactory.CreateArray();
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(639));    // hit
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(prop_value));
                    lpc_array_prop.AsArray.Add(LPCValueFactory.Create(20177));   // 攻击
                    LPCValue lpc_map_tmp = LPCValueFactory.CreateMapping();
                    lpc_map_tmp.AsMapping.Add("prop", lpc_array_prop);
                    lpc_map_tmp.AsMapping.Add("level", LPCValueFactory.Create(levelnum));
                    attached_levels.Add(levelnum);
                    lpc_dict_mid_tbl.Add(levelnum, lpc_map_tmp);
                }
            }

            // Adds the nearest competing step only if one exists; level < 30 also excludes the
            // int.MaxValue sentinel. The competing rows never set level to 30 or more, because
            // their tables read 0 past their last step.
            if (skill_level <= 30 && level < 30)
                attached_levels.Add(level);

            // Puts the hit levels and the winning competitor in ascending order; at skill_level 0
            // the order is 1, 5, 10.
            attached_levels.Sort();

            // Each level looked up here was added to the table in the same step that listed it.
            for (int i = 0; i < attached_levels.Count; i++)
                lpc_array_proplist.AsArray.Add(lpc_dict_mid_tbl[attached_levels[i]]);
        }
        // Current entries come first in row order, then the upcoming ones sorted by level.
        return lpc_array_proplist;
    }
}
