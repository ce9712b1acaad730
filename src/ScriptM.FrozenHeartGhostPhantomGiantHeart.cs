/*
 * Builds, for three skill kinds, the list of attribute bonuses that a skill level has earned and
 * the bonus or bonuses still to come. Each method runs a fixed series of braced blocks, each with
 * its own tag. A block reads a running-total table to append an earned entry straight to the
 * result. It then works out its next unlock level and, when that level is in range, keeps a
 * preview entry in a map keyed by it. The blocks share min_level, the level list and the map, so
 * block order decides which candidate wins, and a final loop appends the chosen previews after the
 * earned entries. Every entry is an LPC mapping with a "prop" pair of tag and amount, plus a
 * "level".
 */
using System.Collections.Generic;
using System;
using Logic;
using Logic.LPC;
using Vector2 = UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;

public partial class ScriptM
{
    /// <summary>
    /// Builds the bonus list for one skill level. Each braced block below handles one attribute: it
    /// adds the bonus already earned, then works out the next level at which that attribute
    /// improves. The result holds the earned entries first, in block order, then the upcoming
    /// entries sorted by level. Levels from 0 to 30 are in range; at 31 the first block's
    /// next-level index reaches 8, past its table, and the lookup throws.
    /// </summary>
    private static object EX_SKILLS_PROP_FROZEN_HEART(int skill_level)//剑魂 忍法
    {
        // Holds the lowest upcoming unlock level found so far. It stays Int32.MaxValue when no
        // block has a further bonus to unlock.
        int min_level = Int32.MaxValue;
        // Collects the unlock levels whose preview entries the final loop appends. The two blocks
        // that do not compete through min_level add their own levels here, and min_level joins
        // last.
        List<int> equip_skill_levels = new List<int>();
        // Maps an unlock level to its entry. Keys cannot collide, because each block's unlock
        // levels (its first level plus multiples of its step, up to its cap) differ from every
        // other block's. A duplicate key would make Add throw.
        Dictionary<int, LPCValue> equip_skill_to_prop = new Dictionary<int, LPCValue>();
        // Earned entries go into this array while each block runs. Preview entries wait in the map
        // and enter only through the final loop, which is why they always come after.
        LPCValue ret = LPCValueFactory.CreateArray();

        {
            // The index counts the thresholds 1, 6, 11, … already reached, and the table gives the
            // running total for that count. Example: level 6 gives (6+4)/5 = 2, so 400. Level 0
            // gives index 0, so 0 and no entry. The trailing 0 past the last real threshold means
            // nothing more is added.
            var prop_value = new int[] { 0, 200, 400, 700, 1000, 1500, 2000, 0 }[(skill_level + 4) / 5];
            // A zero total means the attribute is not unlocked yet. C# division truncates toward
            // zero, so levels -1 to -8 also give index 0 and add nothing. At -9 and below the
            // index is negative, and the lookup throws before any other block runs.
            if (prop_value > 0)
            {
                // The pair holds the block's tag first and the amount second. The preview entry
                // built further down repeats the same tag, so the earned and upcoming entries for
                // one attribute share it.
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(2773));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                // Every entry, earned or preview and in every block, is a mapping with exactly
                // these two keys, "prop" and "level".
                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                // In an earned entry, "level" is the first level at which this attribute started,
                // while the value is the running total.
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(1));
                // Appended at once, so earned entries follow block order rather than level order.
                // Example: at level 6 this entry, with 400, comes before the second block's entry
                // even when that one has a lower start level.
                ret.AsArray.Add(lv_and_prop);
            }

            // Rounds up to the next threshold after the current one. Example: level 6 gives k = 2,
            // so lv = 1 + 10 = 11.
            var lv = 1 + (skill_level + 4) / 5 * 5;
            // This table holds the step added at each threshold, which is the difference between
            // neighbouring running totals. Example: lv 11 gives index 3, so 300, and 400 + 300 =
            // 700 matches the earned table.
            prop_value = new int[] { 0, 200, 200, 300, 300, 500, 500, 0 }[(lv + 4) / 5];
            // 26 is the last threshold of this attribute. Beyond it there is nothing to preview.
            // Only a level lower than every earlier block's candidate replaces the current one.
            if (lv <= 26 && lv < min_level)
            {
                // With lv at most 26, the step index (lv+4)/5 runs from 1 to 6. So this test
                // passes whenever the outer one does.
                if (prop_value > 0)
                {
                    // Records the candidate. A later block with a lower level takes over; its
                    // entry also goes into the map, but only the final lowest level is listed at
                    // the end.
                    min_level = lv;
                    // Same tag as the earned entry, but the amount here is the increment that
                    // arrives at lv, not the running total.
                    var prop_and_value = LPCValueFactory.CreateArray();
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(2773));
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                    var lv_and_prop = LPCValueFactory.CreateMapping();
                    lv_and_prop.AsMapping.Add("prop", prop_and_value);
                    // Unlike the earned entry, whose level is fixed at the block's first
                    // threshold, this one carries the level at which the increment arrives.
                    lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(lv));

                    // At level 0 this block stores lv 1. No later competing block can offer a
                    // lower level, so this stays the nearest preview.
                    equip_skill_to_prop.Add(lv, lv_and_prop);
                }
            }
        }

        {
            // Step 20 from level 2: thresholds 2 and 22. Index 3 (levels 42 to 61) hits the
            // trailing 0.
            var prop_value = new int[] { 0, 200, 700, 0 }[(skill_level + 18) / 20];
            if (prop_value > 0)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(2979));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(2));
                ret.AsArray.Add(lv_and_prop);
            }

            // Example: level 10 gives k = 1, so lv = 22 and the step index is (22+20)/20 = 2,
            // which is 500, matching 700 - 200.
            var lv = 2 + (skill_level + 18) / 20 * 20;
            // The step index uses +20 where the earned index used +18. For any lv of the form 2 +
            // 20k both give k + 1, so the two tables stay aligned.
            prop_value = new int[] { 0, 200, 500, 0 }[(lv + 20) / 20];
            // Example: at level 0 this candidate is lv 2, which is not below the lv 1 already in
            // min_level. The block then stores nothing in the map.
            if (lv <= 22 && lv < min_level)
            {
                if (prop_value > 0)
                {
                    min_level = lv;
                    var prop_and_value = LPCValueFactory.CreateArray();
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(2979));
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                    var lv_and_prop = LPCValueFactory.CreateMapping();
                    lv_and_prop.AsMapping.Add("prop", prop_and_value);
                    lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(lv));

                    equip_skill_to_prop.Add(lv, lv_and_prop);
                }
            }
        }

        {
            // Step 5 from level 3: thresholds 3, 8, …, 28. Example: level 10 gives (10+2)/5 = 2,
            // so 400.
            var prop_value = new int[] { 0, 200, 400, 700, 1000, 1500, 2000, 0 }[(skill_level + 2) / 5];
            if (prop_value > 0)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(26));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(3));
                ret.AsArray.Add(lv_and_prop);
            }

            // Example: level 10 gives lv 13, and the step index (13+2)/5 = 3 gives 300, which is
            // 700 - 400.
            var lv = 3 + (skill_level + 2) / 5 * 5;
            prop_value = new int[] { 0, 200, 200, 300, 300, 500, 500, 0 }[(lv + 2) / 5];
            // Level 28 or higher gives lv 33, so nothing is left to preview. The index (33+2)/5 =
            // 7 still reads the trailing 0 and stays inside the table.
            if (lv <= 28 && lv < min_level)
            {
                if (prop_value > 0)
                {
                    min_level = lv;
                    var prop_and_value = LPCValueFactory.CreateArray();
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(26));
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                    var lv_and_prop = LPCValueFactory.CreateMapping();
                    lv_and_prop.AsMapping.Add("prop", prop_and_value);
                    lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(lv));

                    equip_skill_to_prop.Add(lv, lv_and_prop);
                }
            }
        }

        {
            // Step 10 from level 4: thresholds 4, 14 and 24. Example: level 15 gives (15+6)/10 =
            // 2, so 500. Level 30 gives 3, so 1000.
            var prop_value = new int[] { 0, 200, 500, 1000, 0 }[(skill_level + 6) / 10];
            if (prop_value > 0)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(10));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(4));
                ret.AsArray.Add(lv_and_prop);
            }

            // Example: level 15 gives lv 24 and index 3, so 500, which is 1000 - 500.
            var lv = 4 + (skill_level + 6) / 10 * 10;
            prop_value = new int[] { 0, 200, 300, 500, 0 }[(lv + 6) / 10];
            // Example at level 11: the first block set min_level to 16, the second block's 22
            // lost, and the third block lowered it to 13. This block's lv 14 is not below 13, so
            // it is skipped.
            if (lv <= 24 && lv < min_level)
            {
                // lv at most 24 gives index 1 to 3, so the amount is never the trailing 0 here.
                if (prop_value > 0)
                {
                    min_level = lv;
                    var prop_and_value = LPCValueFactory.CreateArray();
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(10));
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                    var lv_and_prop = LPCValueFactory.CreateMapping();
                    lv_and_prop.AsMapping.Add("prop", prop_and_value);
                    lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(lv));

                    equip_skill_to_prop.Add(lv, lv_and_prop);
                }
            }
        }

        {
            // Step 20 from level 7: thresholds 7 and 27. Example: level 7 gives (7+13)/20 = 1, so
            // 200. Level 27 gives 2, so 700.
            var prop_value = new int[] { 0, 200, 700, 0 }[(skill_level + 13) / 20];
            if (prop_value > 0)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(2981));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(7));
                ret.AsArray.Add(lv_and_prop);
            }

            // Example: level 7 gives lv 27 and index (27+13)/20 = 2, so 500, which is 700 - 200.
            var lv = 7 + (skill_level + 13) / 20 * 20;
            prop_value = new int[] { 0, 200, 500, 0 }[(lv + 13) / 20];
            if (lv <= 27 && lv < min_level)
            {
                if (prop_value > 0)
                {
                    min_level = lv;
                    var prop_and_value = LPCValueFactory.CreateArray();
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(2981));
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                    var lv_and_prop = LPCValueFactory.CreateMapping();
                    lv_and_prop.AsMapping.Add("prop", prop_and_value);
                    lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(lv));

                    equip_skill_to_prop.Add(lv, lv_and_prop);
                }
            }
        }

        {
            // Step 10 from level 9: thresholds 9, 19 and 29. Example: level 19 gives (19+1)/10 =
            // 2, so 500.
            var prop_value = new int[] { 0, 200, 500, 1000, 0 }[(skill_level + 1) / 10];
            if (prop_value > 0)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(2768));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(9));
                ret.AsArray.Add(lv_and_prop);
            }

            // Example: level 19 gives lv 29 and index 3, so 500, which is 1000 - 500. Level 29
            // gives lv 39, which is past the cap.
            var lv = 9 + (skill_level + 1) / 10 * 10;
            prop_value = new int[] { 0, 200, 300, 500, 0 }[(lv + 1) / 10];
            if (lv <= 29 && lv < min_level)
            {
                if (prop_value > 0)
                {
                    min_level = lv;
                    var prop_and_value = LPCValueFactory.CreateArray();
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(2768));
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                    var lv_and_prop = LPCValueFactory.CreateMapping();
                    lv_and_prop.AsMapping.Add("prop", prop_and_value);
                    lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(lv));

                    equip_skill_to_prop.Add(lv, lv_and_prop);
                }
            }
        }

        {
            // This attribute has a single threshold at 12. Levels 12 to 31 give index 1, which is
            // 300.
            var prop_value = new int[] { 0, 300, 0 }[(skill_level + 8) / 20];
            if (prop_value > 0)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(2978));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(12));
                ret.AsArray.Add(lv_and_prop);
            }

            // lv is 12 for levels below 12 and 32 from there up to 31. So the preview index
            // (lv+8)/20 is either 1 or 2, where 2 is the trailing 0.
            var lv = 12 + (skill_level + 8) / 20 * 20;
            prop_value = new int[] { 0, 300, 0 }[(lv + 8) / 20];
            // The cap equals the start level, so a preview appears only before the bonus is earned
            // (level 0 gives lv 12).
            if (lv <= 12 && lv < min_level)
            {
                if (prop_value > 0)
                {
                    // Example at level 11: this block lowers min_level from 13 to 12, and 12
                    // becomes the preview the final loop lists.
                    min_level = lv;
                    var prop_and_value = LPCValueFactory.CreateArray();
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(2978));
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                    var lv_and_prop = LPCValueFactory.CreateMapping();
                    lv_and_prop.AsMapping.Add("prop", prop_and_value);
                    lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(lv));

                    equip_skill_to_prop.Add(lv, lv_and_prop);
                }
            }
        }

        {
            // A single threshold at 17. Levels 17 to 36 give (level+3)/20 = 1, so 300. Below 17
            // the index is 0.
            var prop_value = new int[] { 0, 300, 0 }[(skill_level + 3) / 20];
            if (prop_value > 0)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(2980));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(17));
                ret.AsArray.Add(lv_and_prop);
            }

            // lv is 17 below level 17 and 37 from there on, so only the first value can pass the
            // cap below.
            var lv = 17 + (skill_level + 3) / 20 * 20;
            prop_value = new int[] { 0, 300, 0 }[(lv + 3) / 20];
            if (lv <= 17 && lv < min_level)
            {
                if (prop_value > 0)
                {
                    // Example: at level 16 the earlier blocks leave min_level at 18, from the
                    // step-5 block that starts at 3. So lv 17 wins here.
                    min_level = lv;
                    var prop_and_value = LPCValueFactory.CreateArray();
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(2980));
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                    var lv_and_prop = LPCValueFactory.CreateMapping();
                    lv_and_prop.AsMapping.Add("prop", prop_and_value);
                    lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(lv));

                    equip_skill_to_prop.Add(lv, lv_and_prop);
                }
            }
        }

        {
            // Thresholds 5, 15 and 25. Example: level 14 gives (14+5)/10 = 1, so 500.
            var prop_value = new int[] { 0, 500, 1250, 2500, 0 }[(skill_level + 5) / 10];
            if (prop_value > 0)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(562));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(5));
                ret.AsArray.Add(lv_and_prop);
            }

            // Step 10 from 5. Example: level 14 gives k = 1, lv = 15, and index 2 gives 750, which
            // is 1250 - 500.
            var lv = 5 + (skill_level + 5) / 10 * 10;
            prop_value = new int[] { 0, 500, 750, 1250, 0 }[(lv + 5) / 10];
            // Unlike the blocks above, this one does not compete through min_level. While lv is 25 or
            // lower, this upcoming step is always listed, so several previews can appear together.
            // lv of 25 or lower means index 3 or lower, so the step is never the trailing 0.
            if (lv <= 25)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(562));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                // Example at level 0: lv is 5, so an entry for level 5 with 500 is listed even
                // though the nearest competing preview is at level 1.
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(lv));

                // Added directly, because min_level only carries the single nearest candidate from the
                // other blocks.
                equip_skill_levels.Add(lv);
                equip_skill_to_prop.Add(lv, lv_and_prop);
            }
        }

        {
            // Thresholds at 10, 20 and 30. Levels 0 to 9 give index 0, so no earned entry.
            var prop_value = new int[] { 0, 400, 1000, 2000, 0 }[skill_level / 10];
            if (prop_value > 0)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(2796));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(10));
                ret.AsArray.Add(lv_and_prop);
            }

            // Example: level 0 gives lv 10 and index 1, so 400. Level 30 gives lv 40, which is
            // past the cap of 30.
            var lv = 10 + skill_level / 10 * 10;
            prop_value = new int[] { 0, 400, 600, 1000, 0 }[lv / 10];
            // Always listed while lv is 30 or lower, the same as the block above.
            if (lv <= 30)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(2796));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(lv));

                // Example at level 25: this block lists lv 30 with 1000, while the previous
                // block's lv 35 is already past its cap.
                equip_skill_levels.Add(lv);
                equip_skill_to_prop.Add(lv, lv_and_prop);
            }
        }

        // Int32.MaxValue means no competing block had a further bonus, so no nearest preview is
        // added.
        if (min_level != Int32.MaxValue)
        {
            // Example: at level 30 every competing block's lv is past its cap, so min_level keeps
            // its start value. The result then holds only the ten earned entries.
            equip_skill_levels.Add(min_level);
        }
        // Sorting puts the upcoming entries in unlock order, whichever block produced them.
        equip_skill_levels.Sort();
        // Example at level 11: the list holds 15 and 20 from the two blocks that always list, plus
        // 12 from min_level. Sorting gives 12, 15, 20, and those three previews follow the eight
        // earned entries.
        for (int i = 0; i < equip_skill_levels.Count; i++)
        {
            // Every level in the list has a map entry, because it was added to the map together
            // with its level or was the level stored last in min_level.
            ret.AsArray.Add(equip_skill_to_prop[equip_skill_levels[i]]);
        }

        // The LPC array is returned typed as object. At level 0 it holds no earned entries and
        // three previews, at levels 1, 5 and 10.
        return ret;
    }

    /// <summary>
    /// Same layout as the method above. Five attributes compete, and only the single nearest
    /// upcoming bonus is previewed. Levels 0 to 30 are in range; at 31 the first block's next-level
    /// index reaches 8 and throws.
    /// </summary>
    private static object EX_SKILLS_PROP_GHOST_PHANTOM(int skill_level)//飞魂 忍法
    {
        // Starts above every possible level, so the first in-range candidate always takes it.
        int min_level = Int32.MaxValue;
        List<int> equip_skill_levels = new List<int>();
        // Keyed by unlock level. A key is written only when its candidate beats every earlier one,
        // so each later key is lower than the one before.
        Dictionary<int, LPCValue> equip_skill_to_prop = new Dictionary<int, LPCValue>();
        LPCValue ret = LPCValueFactory.CreateArray();

        {
            // Thresholds 1, 6, …, 26. Example: level 1 gives index 1, so 200.
            var prop_value = new int[] { 0, 200, 400, 700, 1000, 1500, 2000, 0 }[(skill_level + 4) / 5];
            // Level 0 gives index 0, so no earned entry. Levels 26 to 30 all give index 6, so
            // 2000.
            if (prop_value > 0)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(13));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(1));
                ret.AsArray.Add(lv_and_prop);
            }

            // Example: level 1 gives lv 6 and index 2, so 200, which is 400 - 200.
            var lv = 1 + (skill_level + 4) / 5 * 5;
            prop_value = new int[] { 0, 200, 200, 300, 300, 500, 500, 0 }[(lv + 4) / 5];
            // Strict less-than: when two blocks tie on a level, the earlier block keeps it. Here
            // the offsets of 1 to 5 modulo 5 make ties impossible.
            if (lv <= 26 && lv < min_level)
            {
                if (prop_value > 0)
                {
                    min_level = lv;
                    var prop_and_value = LPCValueFactory.CreateArray();
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(13));
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                    var lv_and_prop = LPCValueFactory.CreateMapping();
                    lv_and_prop.AsMapping.Add("prop", prop_and_value);
                    lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(lv));

                    // At levels 0 to 25 this first block always stores a candidate, because
                    // min_level still holds its start value when it runs.
                    equip_skill_to_prop.Add(lv, lv_and_prop);
                }
            }
        }

        {
            // Offset by one level from the block above: thresholds 2, 7, …, 27.
            var prop_value = new int[] { 0, 200, 400, 700, 1000, 1500, 2000, 0 }[(skill_level + 3) / 5];
            // Example: level 2 gives (2+3)/5 = 1, so 200. Level 1 gives 0, so nothing yet.
            if (prop_value > 0)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(496));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(2));
                ret.AsArray.Add(lv_and_prop);
            }

            // Example: level 2 gives lv 7 and index (7+3)/5 = 2, so 200. It then loses to the
            // first block's lv 6.
            var lv = 2 + (skill_level + 3) / 5 * 5;
            prop_value = new int[] { 0, 200, 200, 300, 300, 500, 500, 0 }[(lv + 3) / 5];
            if (lv <= 27 && lv < min_level)
            {
                if (prop_value > 0)
                {
                    min_level = lv;
                    var prop_and_value = LPCValueFactory.CreateArray();
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(496));
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                    var lv_and_prop = LPCValueFactory.CreateMapping();
                    lv_and_prop.AsMapping.Add("prop", prop_and_value);
                    lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(lv));

                    equip_skill_to_prop.Add(lv, lv_and_prop);
                }
            }
        }

        {
            // Example: level 8 gives (8+2)/5 = 2, so 200.
            var prop_value = new int[] { 0, 100, 200, 400, 600, 900, 1200, 0 }[(skill_level + 2) / 5];
            if (prop_value > 0)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(2796));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(3));
                ret.AsArray.Add(lv_and_prop);
            }

            // Example: level 8 gives lv 13 and index 3, so 200, which is 400 - 200.
            var lv = 3 + (skill_level + 2) / 5 * 5;
            prop_value = new int[] { 0, 100, 100, 200, 200, 300, 300, 0 }[(lv + 2) / 5];
            // Example at level 27: the first two blocks' candidates, 31 and 32, are past their
            // caps. So lv 28 from this block is the first to enter min_level.
            if (lv <= 28 && lv < min_level)
            {
                if (prop_value > 0)
                {
                    min_level = lv;
                    var prop_and_value = LPCValueFactory.CreateArray();
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(2796));
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                    var lv_and_prop = LPCValueFactory.CreateMapping();
                    lv_and_prop.AsMapping.Add("prop", prop_and_value);
                    lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(lv));

                    equip_skill_to_prop.Add(lv, lv_and_prop);
                }
            }
        }

        {
            // Step 5 from level 4: thresholds 4, 9, …, 29. Example: level 4 gives (4+1)/5 = 1, so
            // 200.
            var prop_value = new int[] { 0, 200, 400, 700, 1000, 1500, 2000, 0 }[(skill_level + 1) / 5];
            if (prop_value > 0)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(562));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(4));
                ret.AsArray.Add(lv_and_prop);
            }

            var lv = 4 + (skill_level + 1) / 5 * 5;
            prop_value = new int[] { 0, 200, 200, 300, 300, 500, 500, 0 }[(lv + 1) / 5];
            // Example at level 4: min_level is 6 from the first block, so lv 9 is skipped here.
            // The next block's lv 5 then replaces 6.
            if (lv <= 29 && lv < min_level)
            {
                if (prop_value > 0)
                {
                    min_level = lv;
                    var prop_and_value = LPCValueFactory.CreateArray();
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(562));
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                    var lv_and_prop = LPCValueFactory.CreateMapping();
                    lv_and_prop.AsMapping.Add("prop", prop_and_value);
                    lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(lv));

                    equip_skill_to_prop.Add(lv, lv_and_prop);
                }
            }
        }

        {
            // Thresholds 5, 10, …, 30. Levels 0 to 4 give index 0, so no earned entry.
            var prop_value = new int[] { 0, 100, 200, 400, 600, 900, 1200, 0 }[skill_level / 5];
            if (prop_value > 0)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(2977));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(5));
                ret.AsArray.Add(lv_and_prop);
            }

            // Example: level 30 gives lv 35, which is past the cap of 30, so this attribute has no
            // preview at the maximum level.
            var lv = 5 + skill_level / 5 * 5;
            prop_value = new int[] { 0, 100, 100, 200, 200, 300, 300, 0 }[lv / 5];
            // Example at level 29: the earlier candidates, 31 to 34, are all past their caps, so
            // lv 30 here is the only preview.
            if (lv <= 30 && lv < min_level)
            {
                if (prop_value > 0)
                {
                    min_level = lv;
                    var prop_and_value = LPCValueFactory.CreateArray();
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(2977));
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                    var lv_and_prop = LPCValueFactory.CreateMapping();
                    lv_and_prop.AsMapping.Add("prop", prop_and_value);
                    lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(lv));

                    equip_skill_to_prop.Add(lv, lv_and_prop);
                }
            }
        }

        // Only the single nearest upcoming level is listed in this method, so the list holds at
        // most one entry.
        if (min_level != Int32.MaxValue)
        {
            // Together, the blocks' thresholds cover every level from 1 to 30 exactly once, and
            // each lv is its block's next threshold above the current level. So for levels 0 to 29
            // this is always level + 1.
            equip_skill_levels.Add(min_level);
        }
        equip_skill_levels.Sort();
        for (int i = 0; i < equip_skill_levels.Count; i++)
        {
            // Example at level 27: five earned entries come first, then the single preview at
            // level 28, with the third block's tag and 300.
            ret.AsArray.Add(equip_skill_to_prop[equip_skill_levels[i]]);
        }

        return ret;
    }

    /// <summary>
    /// Same layout. Seven attributes compete, and only the single nearest upcoming bonus is
    /// previewed. Levels 0 to 30 are in range; at 31 the first block's next-level index reaches 5
    /// and throws.
    /// </summary>
    private static object EX_SKILLS_PROP_GIANT_HEART(int skill_level)//巨心 忍法
    {
        int min_level = Int32.MaxValue;
        List<int> equip_skill_levels = new List<int>();
        // Keyed by unlock level. Each write happens only when a candidate is below min_level, so
        // every later key is lower and no Add can repeat a key.
        Dictionary<int, LPCValue> equip_skill_to_prop = new Dictionary<int, LPCValue>();
        LPCValue ret = LPCValueFactory.CreateArray();

        {
            // Step 10 from level 1: thresholds 1, 11 and 21. Example: level 11 gives (11+9)/10 =
            // 2, so 300.
            var prop_value = new int[] { 0, 100, 300, 600, 0 }[(skill_level + 9) / 10];
            // Level 0 gives index 0, so no earned entry. Levels 21 to 30 give 3, so 600.
            if (prop_value > 0)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(10));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(1));
                ret.AsArray.Add(lv_and_prop);
            }

            // Example: level 11 gives lv 21 and index 3, so 300, which is 600 - 300.
            var lv = 1 + (skill_level + 9) / 10 * 10;
            prop_value = new int[] { 0, 100, 200, 300, 0 }[(lv + 9) / 10];
            // At levels 0 to 20 this first block always stores its candidate, because min_level
            // still holds its start value. Level 21 gives lv 31, which is past the cap.
            if (lv <= 21 && lv < min_level)
            {
                if (prop_value > 0)
                {
                    min_level = lv;
                    var prop_and_value = LPCValueFactory.CreateArray();
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(10));
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                    var lv_and_prop = LPCValueFactory.CreateMapping();
                    lv_and_prop.AsMapping.Add("prop", prop_and_value);
                    lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(lv));

                    equip_skill_to_prop.Add(lv, lv_and_prop);
                }
            }
        }

        {
            // Each following step-10 block starts one level later (2, 3, …), so their candidate
            // levels never tie.
            var prop_value = new int[] { 0, 100, 300, 600, 0 }[(skill_level + 8) / 10];
            if (prop_value > 0)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(2978));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(2));
                ret.AsArray.Add(lv_and_prop);
            }

            // Example: level 12 gives lv 22 and index (22+8)/10 = 3, so 300, which is 600 - 300.
            var lv = 2 + (skill_level + 8) / 10 * 10;
            prop_value = new int[] { 0, 100, 200, 300, 0 }[(lv + 8) / 10];
            if (lv <= 22 && lv < min_level)
            {
                if (prop_value > 0)
                {
                    min_level = lv;
                    var prop_and_value = LPCValueFactory.CreateArray();
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(2978));
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                    var lv_and_prop = LPCValueFactory.CreateMapping();
                    lv_and_prop.AsMapping.Add("prop", prop_and_value);
                    lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(lv));

                    equip_skill_to_prop.Add(lv, lv_and_prop);
                }
            }
        }

        {
            // Thresholds 3, 13 and 23. Example: level 13 gives (13+7)/10 = 2, so 300.
            var prop_value = new int[] { 0, 100, 300, 600, 0 }[(skill_level + 7) / 10];
            if (prop_value > 0)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(2979));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(3));
                ret.AsArray.Add(lv_and_prop);
            }

            var lv = 3 + (skill_level + 7) / 10 * 10;
            prop_value = new int[] { 0, 100, 200, 300, 0 }[(lv + 7) / 10];
            if (lv <= 23 && lv < min_level)
            {
                if (prop_value > 0)
                {
                    min_level = lv;
                    var prop_and_value = LPCValueFactory.CreateArray();
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(2979));
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                    var lv_and_prop = LPCValueFactory.CreateMapping();
                    lv_and_prop.AsMapping.Add("prop", prop_and_value);
                    lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(lv));

                    equip_skill_to_prop.Add(lv, lv_and_prop);
                }
            }
        }

        {
            // Step 5 from 4: thresholds 4, 9, …, 29. Example: level 9 gives index 2, so 600.
            var prop_value = new int[] { 0, 300, 600, 1100, 1600, 2400, 3200, 0 }[(skill_level + 1) / 5];
            if (prop_value > 0)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(2787));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(4));
                ret.AsArray.Add(lv_and_prop);
            }

            // Example: level 9 gives lv 14 and index (14+1)/5 = 3, so 500, which is 1100 - 600.
            var lv = 4 + (skill_level + 1) / 5 * 5;
            prop_value = new int[] { 0, 300, 300, 500, 500, 800, 800, 0 }[(lv + 1) / 5];
            // Example at level 15: min_level is 21 from the first block, since 22 and 23 lost, and
            // lv 19 here replaces it.
            if (lv <= 29 && lv < min_level)
            {
                if (prop_value > 0)
                {
                    min_level = lv;
                    var prop_and_value = LPCValueFactory.CreateArray();
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(2787));
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                    var lv_and_prop = LPCValueFactory.CreateMapping();
                    lv_and_prop.AsMapping.Add("prop", prop_and_value);
                    lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(lv));

                    equip_skill_to_prop.Add(lv, lv_and_prop);
                }
            }
        }

        {
            // Step 5 from 5, with running totals ten times the other tables. Example: level 10
            // gives index 2, so 4000.
            var prop_value = new int[] { 0, 2000, 4000, 7000, 10000, 15000, 20000, 0 }[skill_level / 5];
            if (prop_value > 0)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(3));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(5));
                ret.AsArray.Add(lv_and_prop);
            }

            var lv = 5 + skill_level / 5 * 5;
            // Example: level 10 gives lv 15 and index 3, so 3000, which is 7000 - 4000.
            prop_value = new int[] { 0, 2000, 2000, 3000, 3000, 5000, 5000, 0 }[lv / 5];
            // Example at level 15: lv 20 is not below 19, so this block stores nothing.
            if (lv <= 30 && lv < min_level)
            {
                if (prop_value > 0)
                {
                    min_level = lv;
                    var prop_and_value = LPCValueFactory.CreateArray();
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(3));
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                    var lv_and_prop = LPCValueFactory.CreateMapping();
                    lv_and_prop.AsMapping.Add("prop", prop_and_value);
                    lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(lv));

                    equip_skill_to_prop.Add(lv, lv_and_prop);
                }
            }
        }

        {
            // Step 10 from level 6: thresholds 6, 16 and 26. Example: level 16 gives (16+4)/10 =
            // 2, so 300.
            var prop_value = new int[] { 0, 100, 300, 600, 0 }[(skill_level + 4) / 10];
            if (prop_value > 0)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(2768));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(6));
                ret.AsArray.Add(lv_and_prop);
            }

            // Example at level 15: (15+4)/10 = 1 gives lv 16 and step index 2, so 200. Since 16 is
            // below 19, this block takes min_level.
            var lv = 6 + (skill_level + 4) / 10 * 10;
            prop_value = new int[] { 0, 100, 200, 300, 0 }[(lv + 4) / 10];
            if (lv <= 26 && lv < min_level)
            {
                if (prop_value > 0)
                {
                    min_level = lv;
                    var prop_and_value = LPCValueFactory.CreateArray();
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(2768));
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                    var lv_and_prop = LPCValueFactory.CreateMapping();
                    lv_and_prop.AsMapping.Add("prop", prop_and_value);
                    lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(lv));

                    equip_skill_to_prop.Add(lv, lv_and_prop);
                }
            }
        }

        {
            // Thresholds 7, 17 and 27. Example: level 17 gives (17+3)/10 = 2, so 300.
            var prop_value = new int[] { 0, 100, 300, 600, 0 }[(skill_level + 3) / 10];
            if (prop_value > 0)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(2980));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(7));
                ret.AsArray.Add(lv_and_prop);
            }

            var lv = 7 + (skill_level + 3) / 10 * 10;
            prop_value = new int[] { 0, 100, 200, 300, 0 }[(lv + 3) / 10];
            // Example at level 15: lv 17 is not below 16, so it is skipped.
            if (lv <= 27 && lv < min_level)
            {
                if (prop_value > 0)
                {
                    min_level = lv;
                    var prop_and_value = LPCValueFactory.CreateArray();
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(2980));
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                    var lv_and_prop = LPCValueFactory.CreateMapping();
                    lv_and_prop.AsMapping.Add("prop", prop_and_value);
                    lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(lv));

                    equip_skill_to_prop.Add(lv, lv_and_prop);
                }
            }
        }

        {
            // Thresholds 8, 18 and 28. Example: level 28 gives (28+2)/10 = 3, so 600.
            var prop_value = new int[] { 0, 100, 300, 600, 0 }[(skill_level + 2) / 10];
            if (prop_value > 0)
            {
                var prop_and_value = LPCValueFactory.CreateArray();
                prop_and_value.AsArray.Add(LPCValueFactory.Create(2981));
                prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                var lv_and_prop = LPCValueFactory.CreateMapping();
                lv_and_prop.AsMapping.Add("prop", prop_and_value);
                lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(8));
                ret.AsArray.Add(lv_and_prop);
            }

            var lv = 8 + (skill_level + 2) / 10 * 10;
            prop_value = new int[] { 0, 100, 200, 300, 0 }[(lv + 2) / 10];
            // Example at level 27: the earlier step-10 candidates are past their caps, and the
            // step-5 block from 4 set min_level to 29. lv 28 here replaces it.
            if (lv <= 28 && lv < min_level)
            {
                if (prop_value > 0)
                {
                    min_level = lv;
                    var prop_and_value = LPCValueFactory.CreateArray();
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(2981));
                    prop_and_value.AsArray.Add(LPCValueFactory.Create(prop_value));

                    var lv_and_prop = LPCValueFactory.CreateMapping();
                    lv_and_prop.AsMapping.Add("prop", prop_and_value);
                    lv_and_prop.AsMapping.Add("level", LPCValueFactory.Create(lv));

                    equip_skill_to_prop.Add(lv, lv_and_prop);
                }
            }
        }

        // Holds at most one level, the nearest upcoming bonus across all blocks.
        if (min_level != Int32.MaxValue)
        {
            // Together, the blocks' thresholds cover every level from 1 to 30 exactly once, and
            // each lv is its block's next threshold above the current level. So for levels 0 to 29
            // this single preview is always at level + 1.
            equip_skill_levels.Add(min_level);
        }
        equip_skill_levels.Sort();
        for (int i = 0; i < equip_skill_levels.Count; i++)
        {
            // Example at level 15: all eight blocks add earned entries, then the preview at level
            // 16 follows, with the tag 2768 and 200.
            ret.AsArray.Add(equip_skill_to_prop[equip_skill_levels[i]]);
        }

        // At level 0 no block has an earned entry, so the result holds only the preview at level 1
        // with 100.
        return ret;
    }
}
