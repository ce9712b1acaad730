/*
 * Checks game formulas that ScriptM.Formula<T> finds by name and converts to T. The inputs are
 * built from LPC text through small helpers: M parses a mapping, Ob and Cont wrap it as a Property
 * or Container, and Int calls a formula for an int. Several formulas also read the player object
 * through the static ME.user, which each such test sets first. Expected values are written as the
 * sums that the comments above them break down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Logic;
using Logic.LPC;
using UnityEngine;
using Xunit;

public class FormulaTests
{
    static LPCMapping M(string text) { return LPCValue.Parse(text).AsMapping; }
    static Property Ob(string text) { return new Property(M(text)); }
    static Container Cont(string text) { return new Container(M(text)); }
    /// <summary>
    /// args is params object[], so a lone null must be passed as new object[] { null }; a bare null
    /// would be taken as the array itself.
    /// </summary>
    static int Int(string name, params object[] args) { return ScriptM.Formula<int>(name, args); }

    // 技能效果列表写成 "属性,数值,...@等级"
    static List<string> Entries(LPCValue list)
    {
        // Each effect entry becomes its prop ints joined by commas plus "@" and its level, for
        // example "2773,200@1".
        return list.AsArray.Values.Select(e => string.Join(",", e.AsMapping["prop"].AsArray.Values.Select(v => v.AsInt))
            + "@" + e.AsMapping["level"].AsInt).ToList();
    }

    [Fact]
    public void FormulaFindsByNameConvertsAndRejectsUnknown()
    {
        PlayerLoop.Reset();
        Assert.Equal(25, Int("CALC_PET_FRIENDLY_VALUE", 3));
        Assert.Equal(20L, ScriptM.Formula<long>("CALC_PET_FRIENDLY_VALUE_ACT", new object[] { 0 }));
        // An unknown formula name throws ArgumentException, not a default value.
        Assert.Throws<ArgumentException>(() => Int("CALC_NO_SUCH_FORMULA", 1));
    }

    [Fact]
    public void FriendlyValuesAndGiftCosts()
    {
        PlayerLoop.Reset();
        // Enumerable.Range feeds counts 0 to 6; the expected values step up in pairs after the
        // first.
        Assert.Equal(new[] { 10, 15, 15, 25, 25, 30, 30 }, Enumerable.Range(0, 7).Select(t => Int("CALC_PET_FRIENDLY_VALUE", t)));
        Assert.Equal(20, Int("CALC_PET_FRIENDLY_VALUE_ACT", 4));
        // etc/pet_gift_cost: 次数超出表的按最后一行
        Assert.Equal(new[] { 10000, 20000, 40000, 80000, 80000 }, new[] { 0, 1, 2, 3, 9 }.Select(t => Int("CALC_PET_GIFTS_COST", t)));
        // This formula gives a mapping with a cost type and amount, not a number.
        LPCMapping act = ScriptM.Formula<LPCValue>("CALC_PET_GIFTS_COST_ACT", new object[] { 0 }).AsMapping;
        Assert.Equal("money", act["type"].AsString);
        Assert.Equal(80000, act["num"].AsInt);
        Assert.Equal(180000, ScriptM.Formula<LPCValue>("CALC_PET_GIFTS_COST_ACT", new object[] { 5 }).AsMapping["num"].AsInt);
    }

    [Fact]
    public void EvaluationDescShowsMarkersCostAndLevelText()
    {
        PlayerLoop.Reset();
        // 升到4级的消耗 100*4*4
        Assert.Equal("天赋：★★★☆☆☆☆☆☆☆\n当前天赋等级：3\n提升到下一级需要：1600\n天赋不俗，成长有所提升。",
            ScriptM.Formula<string>("CALC_PET_EVALUATION_DESC", new object[] { 3 }));
        // At level 10 the cost line is left out.
        Assert.Equal("天赋：★★★★★★★★★★\n当前天赋等级：10\n天赋已臻完美。",
            ScriptM.Formula<string>("CALC_PET_EVALUATION_DESC", new object[] { 10 }));
        // Above ten, one star is shown per level, and the cost and description lines are both
        // empty.
        Assert.Equal("天赋：" + new string('★', 12) + "\n当前天赋等级：12\n",
            ScriptM.Formula<string>("CALC_PET_EVALUATION_DESC", new object[] { 12 }));
    }

    [Fact]
    public void ExtractSpFollowsColorBands()
    {
        PlayerLoop.Reset();
        // etc/property: 5001 15级, 5002 30级, 5003 60级, 5004 96级, 5005 5级
        Func<int, int, string, int> sp = (color, cls, skills) =>
            Int("CALC_PET_EXTRACT_SP", Ob("([\"color\":" + color + ",\"class_id\":" + cls + ",\"skills\":([" + skills + "]),])"));
        Assert.Equal(700, sp(193, 5001, ""));
        Assert.Equal(0, sp(193, 5005, ""));
        Assert.Equal(1400, sp(194, 5002, ""));
        Assert.Equal(0, sp(194, 5004, ""));
        // 铜：升级总消耗 50*3*2 + 50*5*4 = 1300，返还 750/1000 + 1300*0.8
        Assert.Equal(1790, sp(195, 5002, "101:3,102:5,"));
        // The same skills on 5003 return 250 more than on 5002.
        Assert.Equal(2040, sp(195, 5003, "101:3,102:5,"));
        Assert.Equal(7000, sp(197, 5005, ""));
        Assert.Equal(0, sp(196, 5001, ""));
    }

    [Fact]
    public void FightValueSumsAttributesLineageSkillsBaseAndLevel()
    {
        PlayerLoop.Reset();
        // The player's lineage is keyed by pet rid, and it takes precedence over the pet's own
        // lineage field.
        ME.user = Cont("([\"rid\":\"u1\",\"lineage\":([\"p1\":([2:6,1:1,]),]),])");
        Property pet = Ob("([\"rid\":\"p1\",\"str\":10,\"int\":20,\"dex\":30,\"vit\":40,\"attack\":50,\"defense\":60,"
            + "\"magic_defense\":40,\"speed\":25,\"level\":30,\"skills\":([102:5,101:0,]),])");
        // 四维 100*10；品系 100*2*(5+10)/10 + 100*1*(0+10)/10；技能 300*150/100 + 100；
        // 基础 (50+10*2+20/2 + 60+40+25)/10；等级 30*10
        Assert.Equal(1000 + 400 + 550 + 20 + 300, Int("CALC_PET_FIGHT_VALUE", pet));
        // 玩家数据里没有它的品系时读对象自己的：100*3*(10+20)/20
        Assert.Equal(450, Int("CALC_PET_FIGHT_VALUE", Ob("([\"rid\":\"p2\",\"lineage\":([3:11,]),])")));
        // A null object scores 0.
        Assert.Equal(0, Int("CALC_PET_FIGHT_VALUE", new object[] { null }));
    }

    [Fact]
    public void GrowthOfPlayerCountsMiracleTotemVipAndEquipment()
    {
        PlayerLoop.Reset();
        ME.user = Cont("([\"rid\":\"u1\",\"vip_exp\":2500,\"miracle\":([1:([\"faith\":2,]),3:([\"faith\":0,]),]),"
            + "\"totem\":([\"0-0-2\":3,\"1-0-0\":4,]),\"baggage\":([\"helmet\":([\"level_request\":40,"
            + "\"enchase_cost\":({({2,}),({9,}),5,}),\"enchant_cost\":({({3,100,}),({1,}),}),]),]),])");
        // 神迹 100+2*50 + 500；图腾 3*15 + 4*10；VIP6 1500；
        // 装备 20*40 + 镶嵌 40*75/4 + 40*25/4 + 合成 2.5*6*100*0.3
        Assert.Equal(700 + 85 + 1500 + 800 + 750 + 250 + 450, Int("CALC_PET_GROWTH_FIGHT_VALUE", ME.user));
    }

    [Fact]
    public void GrowthVipScoreStopsAtTen()
    {
        PlayerLoop.Reset();
        // Each pair is vip_exp and the expected growth value: 10000 or more all give 3000, and 5
        // gives 0.
        foreach (var c in new[] { (5, 0), (10000, 3000), (15000, 3000), (20000, 3000), (300, 600) })
        {
            ME.user = Cont("([\"rid\":\"u1\",\"vip_exp\":" + c.Item1 + ",])");
            Assert.Equal(c.Item2, Int("CALC_PET_GROWTH_FIGHT_VALUE", ME.user));
        }
    }

    [Fact]
    public void GrowthOfPetTakesBookAndGemShortCuts()
    {
        PlayerLoop.Reset();
        // This player has no growth data of their own, so only the pet's items count below.
        ME.user = Cont("([\"rid\":\"u1\",])");
        string weapon = "\"weapon\":([\"level_request\":40,]),";
        // 有宝典只算 宝典等级*20
        Assert.Equal(2000 + 140, Int("CALC_PET_GROWTH_FIGHT_VALUE",
            Cont("([\"rid\":\"p1\",\"color\":194,\"baggage\":([\"book\":([\"book_level\":7,]),\"gem\":([\"x\":1,])," + weapon + "]),])")));
        // 有宝石只算 系数10*50
        Assert.Equal(5000 + 500, Int("CALC_PET_GROWTH_FIGHT_VALUE",
            Cont("([\"rid\":\"p1\",\"color\":195,\"baggage\":([\"gem\":([\"x\":1,])," + weapon + "]),])")));
        // 宠物只算宠物位置：5*40，头盔不算
        Assert.Equal(2000 + 200, Int("CALC_PET_GROWTH_FIGHT_VALUE",
            Cont("([\"rid\":\"p1\",\"color\":194,\"baggage\":([" + weapon + "\"helmet\":([\"level_request\":50,]),]),])")));
        // A null object gives 0 here too.
        Assert.Equal(0, Int("CALC_PET_GROWTH_FIGHT_VALUE", new object[] { null }));
    }

    [Fact]
    public void OtherDimensionsScaleBySkillPower()
    {
        PlayerLoop.Reset();
        // A value is either a pair (a fixed part, then a part scaled by the skill's power) or a
        // single number that is fully scaled.
        Property pet = Ob("([\"improvement\":([\"skill_str_add\":([\"skill_id\":101,\"value\":({10,50,}),]),"
            + "\"annihilate_skill_str_add\":([\"skill_id\":102,\"value\":({5,20,}),]),\"skill_str\":([\"skill_id\":103,\"value\":30,]),"
            + "\"domain_skill_int_add\":([\"skill_id\":101,\"value\":({7,10,}),]),]),\"skills\":([101:10,102:30,103:5,]),])");
        // 威力系数 4%/级，最多100%：10级40，30级100，5级20
        Assert.Equal((10 + 50 * 40 / 100) + (5 + 20) + 30 * 20 / 100, Int("CALC_PET_OTHER_DIMENSIONS", pet, "str"));
        // Only the domain entry feeds int; with no dex entry, dex is 0.
        Assert.Equal(7 + 10 * 40 / 100, Int("CALC_PET_OTHER_DIMENSIONS", pet, "int"));
        Assert.Equal(0, Int("CALC_PET_OTHER_DIMENSIONS", pet, "dex"));
    }

    [Fact]
    public void PassiveSkillCountAddsLearnLevel()
    {
        PlayerLoop.Reset();
        // The base is 6, and the learn level adds to it: 6 + 2 = 8.
        Assert.Equal(8, Int("CALC_PET_PASSIVE_SKILL_COUNT", Ob("([\"passive_skill_can_learn_level\":2,])")));
        Assert.Equal(6, Int("CALC_PET_PASSIVE_SKILL_COUNT", Ob("([])")));
    }

    [Fact]
    public void SkillRecommendDescPerStyle()
    {
        PlayerLoop.Reset();
        // g opens a grey color tag and [-] closes it; the line texts are built from these pieces.
        string head = "小白的技能推荐：\n", g = "[8e8e8e]";
        string a = g + "推荐[-]攻击型" + g + "攻击技能\n", ad = g + "推荐[-]均衡型" + g + "攻防技能\n";
        Assert.Equal(head + a + ad + g + "推荐[-]攻击回复型" + g + "攻击回复技能\n",
            ScriptM.Formula<string>("CALC_PET_SKILL_RECOMMEND_DESC", new object[] { 10, false, null, "小白" }));
        // 已学技能名在每行里重新着色；可评价时加上防御回复一行
        string r = "[-]回复" + g;
        Assert.Equal(head + a + ad + g + "推荐[-]攻击" + r + "型" + g + "攻击" + r + "技能\n" + g + "推荐[-]防御" + r + "型" + g + "防御" + r + "技能\n",
            ScriptM.Formula<string>("CALC_PET_SKILL_RECOMMEND_DESC", new object[] { 10, true, new List<string> { "回复", "" }, "小白" }));
        // At level 7 only the header is returned.
        Assert.Equal(head, ScriptM.Formula<string>("CALC_PET_SKILL_RECOMMEND_DESC", new object[] { 7, true, null, "小白" }));
    }

    [Fact]
    public void PlantsScaleLevelMaxHpAndClampLevel()
    {
        PlayerLoop.Reset();
        // 玩家50级最大生命 100*50+50 = 5050；植物30级：比例 0.05 和 0.03
        var at30 = new Dictionary<string, string> {
            { "ALL_LIFE", "2768,252;2788,151" }, { "ANCIENT_MEMORY", "10,252;2790,151" },
            { "AVISION_INJECTION", "26,252;2866,252" }, { "FORCE_OF_NATURE", "25,252;2865,252" },
            { "JUJUBE_VINES", "562,151;520,252" }, { "NUTRIENT_ABSORPTION", "2790,151;528,151" },
            { "HUNTER", "2800,300;2781,300" },
            // 31级：0.06+0.044 = 0.104，0.018+0.0132 = 0.0312
            { "SPORE_SPLIT", "3,525;527,157" } };
        // Each call passes the plant level and a player level of 50. Each [id, value] pair is
        // printed as "id,value", and the pairs are joined by ";".
        Func<string, int, string> plant = (name, lv) => string.Join(";", ScriptM.Formula<LPCValue>("CALC_PLANT_" + name, new object[] { lv, 50 })
            .AsArray.Values.Select(p => p.AsArray[0].AsInt + "," + p.AsArray[1].AsInt));
        foreach (var kv in at30)
        {
            // SPORE_SPLIT is checked at 31 and the others at 30.
            Assert.Equal(kv.Value, plant(kv.Key, kv.Key == "SPORE_SPLIT" ? 31 : 30));
        }
        // 超过99按99：0.2465 和 0.1479；小于0按0
        Assert.Equal("2768,1244;2788,746", plant("ALL_LIFE", 150));
        Assert.Equal("2768,0;2788,0", plant("ALL_LIFE", -5));
        // HUNTER gives 10 per level, so 120, capped to 99, gives 990.
        Assert.Equal("2800,990;2781,990", plant("HUNTER", 120));
        Assert.Equal("2800,0;2781,0", plant("HUNTER", -3));
    }

    [Fact]
    public void ExSkillsPropListsEarnedThenSortedPreviews()
    {
        PlayerLoop.Reset();
        // The formula name is built from the skill name, and the single arg is the current level.
        Func<string, int, List<string>> prop = (name, lv) => Entries(ScriptM.Formula<LPCValue>("EX_SKILLS_PROP_" + name, new object[] { lv }));
        Assert.Equal(new[] { "2773,200@1", "562,500@5", "2796,400@10" }, prop("FROZEN_HEART", 0));
        // 最近的竞争预览是13级（26），562和2796的预览总列出，按等级排好
        Assert.Equal(new[] { "2773,700@1", "2979,200@2", "26,400@3", "10,200@4", "2981,200@7", "2768,200@9", "2978,300@12",
            "562,500@5", "2796,400@10", "26,300@13", "562,750@15", "2796,600@20" }, prop("FROZEN_HEART", 12));
        // 50级的致命打击和暴击合并为一条
        Assert.Equal(new[] { "5,5@1", "6,5@2", "8,5@3", "7,5@4", "2905,120@6", "2907,120@7", "2908,120@8", "2909,120@9",
            "4694,6@5", "4692,3@10", "2905,30@46", "497,100,2797,100@50" }, prop("GREAT_GODHEAD", 45));
        // 七个技能：已生效的在前，其后的预览都高于当前等级且升序
        foreach (string name in new[] { "FROZEN_HEART", "GHOST_PHANTOM", "GIANT_HEART", "GOLD_SOUL", "GREAT_GODHEAD", "ICE_PROTECTION", "ICE_WORLD" })
        {
            for (int lv = 0; lv <= 30; lv++)
            {
                // The text after "@" in each entry is its level.
                List<int> levels = prop(name, lv).Select(e => int.Parse(e.Split('@')[1])).ToList();
                // SkipWhile drops only the leading earned entries. If any entry at or below lv
                // appears after a preview, the All check fails, and the OrderBy check needs the
                // previews in ascending order.
                List<int> previews = levels.SkipWhile(l => l <= lv).ToList();
                Assert.True(previews.All(l => l > lv), name + " " + lv);
                Assert.Equal(previews.OrderBy(l => l), previews);
            }
        }
    }
}
