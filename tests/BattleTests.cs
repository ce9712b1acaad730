using System.Collections.Generic;
using Logic.LPC;
using UnityEngine;
using Xunit;

public class BattleTests
{
    // 新世界：Scheduler物体每帧推协同例程，表和战场像App.Init那样初始化
    static void NewWorld()
    {
        PlayerLoop.Reset();
        new GameObject("Scheduler").AddComponent<Scheduler>();
        ModelM.Init();
        EffectM.Init();
        BattleField.Init();
        CombatSpeedup.curr = 1;
        OptionM.gappMode = false;
        StatusCloseup.IsPlaying = false;
    }

    /// <summary>
    /// Builds a fighter from mapping text. For example, Place("a", 1001, 100, 2) gives
    /// (["rid":"a","model":1001,"hp":100,"max_hp":100,"actor_type":1,]) at (2, 0, 0). The more text
    /// is spliced in before the closing ]), so it must end with a comma, as the freeze status does.
    /// </summary>
    static Property Place(string rid, int model, int hp, float x, string more = "")
    {
        Property ob = new Property(LPCValue.Parse("([\"rid\":\"" + rid + "\",\"model\":" + model + ",\"hp\":" + hp + ",\"max_hp\":100,\"actor_type\":1," + more + "])").AsMapping);
        BattleField.AddFighter(ob, new Vector3(x, 0, 0));
        return ob;
    }

    static LPCValue V(string text)
    {
        return LPCValue.Parse(text);
    }

    /// <summary>
    /// Fails the test instead of hanging when the action has not ended within the 1000 limit given
    /// to RunUntil.
    /// </summary>
    static void Run(IAction a)
    {
        a.Play();
        Assert.True(PlayerLoop.RunUntil(a.IsEnd, 1000));
    }

    /// <summary>
    /// Only the direct children of CombatUI count, and the list keeps their child order. With no
    /// CombatUI object the list is empty.
    /// </summary>
    static List<T> Shown<T>() where T : Component
    {
        List<T> list = new List<T>();
        GameObject root = GameObject.Find("CombatUI");
        if (root != null) {
            foreach (Transform t in root.transform) {
                T c = t.GetComponent<T>();
                if (c != null) list.Add(c);
            }
        }
        return list;
    }

    /// <summary>
    /// The controller's transform is the part that flight and dodge move, while animation checks
    /// use the model found by rid.
    /// </summary>
    static Transform Body(Property ob)
    {
        return FighterController.FindController(ob).transform;
    }

    static bool Playing(Property ob, string ani)
    {
        return BattleField.FindFighterGameObject(ob.GetRid()).GetComponent<Animation>().IsPlaying(ani);
    }

    [Fact]
    public void DamageComboShakesSplitsAndFliesTheLastHit()
    {
        NewWorld();
        Property a = Place("a", 1001, 100, 2);
        Transform cam = GameObject.Find("CombatCamera").transform;
        DamageAction d = DamageAction.New(V("([\"combo\":2,\"damage_type\":4,\"points\":([\"hp\":60,]),\"new_value\":([\"hp\":40,]),\"combo_delay\":({0.5,}),\"effectID\":1,])"));
        d.target = a;
        d.Play();
        // Play raises the counter to 1 at once, and it drops back to 0 only when the action ends.
        Assert.Equal(1, a.dbase.Query("damage_action_count", 0));
        List<BloodController> nums = Shown<BloodController>();
        // Combo 2 gives two numbers. The second waits the 0.5 s from combo_delay and shows 40, the
        // hp left after all 60 points: 100 - 60.
        Assert.Equal(2, nums.Count);
        Assert.True(nums[0].bShowBackground);
        Assert.Equal(0.5f, nums[1].delay);
        Assert.Equal(0.5f, nums[0].totalTime);
        Assert.Equal("deadly_slash", nums[1].deadlyAni);
        Assert.Equal(40, nums[1].value);
        // Shake and flight don't last, so each frame ORs them into flags. Flight must carry the
        // body past 2.5, more than 0.5 beyond x = 2, where it ends.
        bool shook = false, flew = false;
        PlayerLoop.RunUntil(() => {
            shook |= cam.position.x != 0;
            flew |= Body(a).position.x > 2.5f;
            return d.IsEnd();
        }, 1000);
        Assert.True(d.IsEnd() && shook && flew);
        Assert.Equal(2f, Body(a).position.x);
        Assert.Equal(0, a.dbase.Query("damage_action_count", 0));
        // 没有特写相机时晃战斗相机
        Object.DestroyImmediate(GameObject.Find("CloseUpCamera"));
        // Without combo this damage counts as ended straight after Play.
        d = DamageAction.New(V("([\"damage_type\":4,\"points\":([\"hp\":5,]),\"new_value\":([\"hp\":35,]),])"));
        d.target = a;
        d.Play();
        Assert.True(d.IsEnd() && GameObject.Find("CombatCamera").GetComponent<ShakeCtr>().enabled);
    }

    [Fact]
    public void DamageSplitShowsTheValueLeftAfterEachHit()
    {
        NewWorld();
        Property a = Place("a", 1002, 100, 2);
        DamageAction d = DamageAction.New(V("([\"combo\":3,\"damage_type\":1,\"points\":([\"hp\":90,\"mp\":6,]),\"new_value\":([\"hp\":10,\"mp\":4,]),])"));
        d.target = a;
        d.Play();
        List<BloodController> nums = Shown<BloodController>();
        // 每一击同时飘它的hp和mp
        Assert.Equal(new[] { BloodController.BloodType.HP, BloodController.BloodType.MP, BloodController.BloodType.HP, BloodController.BloodType.MP, BloodController.BloodType.HP, BloodController.BloodType.MP },
            nums.ConvertAll(n => n.bloodType));
        // Substring(1) drops the leading sign, as on the cure texts like "+20". Left must track
        // each hit's value and reach 10; for example, texts of -30 each give 70, 40, 10.
        int left = 100;
        for (int i = 0; i < 3; i++) {
            left -= int.Parse(nums[2 * i].text.Substring(1));
            Assert.Equal(left, nums[2 * i].value);
            // Hit i shows both of its numbers after 0.2 * i s (0, 0.2 and 0.4), compared to 3
            // decimals.
            Assert.Equal(0.2f * i, nums[2 * i].delay, 3);
            Assert.Equal(0.2f * i, nums[2 * i + 1].delay, 3);
        }
        Assert.Equal(10, left);
        Assert.Equal(4, nums[5].value);
        BloodPosConfig c = BattleField.FindFighterGameObject("a").GetComponent<BloodPosConfig>();
        // The anchor is fighter_a raised by 2. The first hit's number sits at the center offset,
        // and the second hit's HP number (nums[2]) uses offsets[1].
        Vector3 bp = GameObject.Find("fighter_a").transform.position + new Vector3(0, 2f, 0);
        Assert.Equal((bp + c.center).y, nums[0].transform.position.y, 3);
        Assert.Equal((bp + c.offsets[1]).x, nums[2].transform.position.x, 3);
        Assert.True(Playing(a, "damage"));
        Assert.True(PlayerLoop.RunUntil(d.IsEnd, 1000));
        Assert.Equal(0, a.dbase.Query("damage_action_count", 0));
    }

    [Fact]
    public void DamageEndsOnlyWithTheLastHitOfTheLastPayload()
    {
        NewWorld();
        Property a = Place("a", 1002, 100, 2);
        // 合并的第二份晚0.3秒，受创0.4秒
        DamageAction d = DamageAction.New(V("([\"damage_type\":1,\"points\":([\"hp\":10,]),\"new_value\":([\"hp\":90,]),])"));
        d.Combine(new ActionNode() { para = V("([\"damage_type\":1,\"points\":([\"hp\":10,]),\"new_value\":([\"hp\":80,]),])") });
        d.target = a;
        float start = Time.time;
        Run(d);
        // The merged payload starts 0.3 s later and its hit lasts 0.4 s, so the action lasts at
        // least 0.7 s; the 0.65 bound leaves slack for the frame step.
        Assert.True(Time.time - start > 0.65f);
        // 前面的一击等着时目标死了：等到最后一击才结束
        d = DamageAction.New(V("([\"combo\":3,\"damage_type\":1,\"points\":([\"hp\":30,]),\"new_value\":([\"hp\":50,]),])"));
        d.target = a;
        d.Play();
        a.dbase.Set("action/die", 1);
        start = Time.time;
        // With the 0.2 s spacing per hit shown in the split test, the third hit is due at 0.4 s,
        // so at 0.3 s the action must still be running.
        PlayerLoop.RunUntil(() => Time.time - start > 0.3f, 1000);
        Assert.False(d.IsEnd());
        Assert.True(PlayerLoop.RunUntil(d.IsEnd, 1000));
    }

    [Fact]
    public void EffectDamagePicksTheRowForTheHpShare()
    {
        NewWorld();
        Property a = Place("a", 1001, 100, 2);
        DamageAction d = DamageAction.New(V("([\"damage_type\":1,\"points\":([\"hp\":80,]),\"new_value\":([\"hp\":20,]),\"effectID\":1,])"));
        d.target = a;
        d.Play();
        // 80 points from 100 hp give the heavy reaction, and time runs at half speed only until
        // the action ends.
        Assert.True(Playing(a, "damage_heavy") && Time.timeScale == 0.5f);
        Assert.True(PlayerLoop.RunUntil(d.IsEnd, 1000));
        Assert.Equal(1f, Time.timeScale);
        d = DamageAction.New(V("([\"damage_type\":1,\"points\":([\"hp\":5,]),\"new_value\":([\"hp\":15,]),\"effectID\":2,])"));
        d.target = a;
        d.Play();
        // With effectID 2 and 5 points, the model is lifted above y = 1 within 10 frames and is
        // back at 0 once the action ends.
        PlayerLoop.RunFrames(10);
        Assert.True(Playing(a, "windfly_1") && BattleField.FindFighterGameObject("a").transform.position.y > 1);
        Assert.True(PlayerLoop.RunUntil(d.IsEnd, 1000));
        Assert.Equal(0f, BattleField.FindFighterGameObject("a").transform.position.y);
    }

    [Fact]
    public void ToBeEndFliesAwayOrSlowsDownWhenAlreadyFlying()
    {
        NewWorld();
        Property a = Place("a", 1002, 100, 2);
        // Both actions share one node whose args carry to_be_end. The first hit leaves 40 hp and
        // starts a flight; the lethal second one, arriving mid-flight, slows time to 0.05 instead.
        ActionNode node = new ActionNode() { args = V("([\"to_be_end\":1,])").AsMapping };
        DamageAction first = DamageAction.New(V("([\"damage_type\":1,\"points\":([\"hp\":60,]),\"new_value\":([\"hp\":40,]),])"));
        DamageAction second = DamageAction.New(V("([\"damage_type\":1,\"points\":([\"hp\":40,]),\"new_value\":([\"hp\":0,]),])"));
        first.target = second.target = a;
        first.actionNodeInfo = second.actionNodeInfo = node;
        first.Play();
        Assert.False(FlyAwayCtr.IsEnd(a));
        second.Play();
        Assert.Equal(0.05f, Time.timeScale);
        Assert.True(PlayerLoop.RunUntil(() => first.IsEnd() && second.IsEnd(), 1000));
        Assert.Equal(1f, Time.timeScale);
        // The body returns to x = 2 after the flight.
        Assert.Equal(2f, Body(a).position.x);
    }

    [Fact]
    public void CureShowsMergedPayloadsHpBeforeMp()
    {
        NewWorld();
        Property a = Place("a", 1001, 50, -2);
        CureAction c = CureAction.New(V("([\"cure_type\":1,\"points\":([\"hp\":20,\"mp\":5,]),\"new_value\":([\"hp\":70,\"mp\":30,]),])"));
        c.Combine(new ActionNode() { para = V("([\"cure_type\":1,\"points\":([\"hp\":10,]),\"new_value\":([\"hp\":80,]),])") });
        c.target = a;
        c.Play();
        List<BloodController> nums = Shown<BloodController>();
        // The hp numbers of both payloads come before the mp one, so +5 comes third and waits 0.8
        // s. The bar shows 80 right after Play, the last payload's value rather than 70.
        Assert.Equal(new[] { "+20", "+10", "+5" }, nums.ConvertAll(n => n.text));
        Assert.Equal(0.8f, nums[2].delay, 3);
        Assert.Equal(80, FighterController.FindController(a).GetComponent<MapBloodAni>().hp);
        Assert.True(PlayerLoop.RunUntil(c.IsEnd, 1000));
    }

    [Fact]
    public void DieMarksTheFighterDeadAndPlaysDie()
    {
        NewWorld();
        Property a = Place("a", 1002, 0, 2);
        DieAction d = DieAction.New(0);
        d.target = a;
        Run(d);
        Assert.Equal(1, a.Query<int>("action/die"));
        Assert.True(FighterController.FindController(a).GetComponent<MapBloodAni>().dead);
        Assert.True(Playing(a, "die"));
        // 没有目标也结束
        Run(DieAction.New(0));
    }

    [Fact]
    public void DieRowBehindHashSwitchesModelAndTexture()
    {
        NewWorld();
        Property a = Place("a", 1001, 0, 2);
        // DieAction.New(1) on model 1001 swaps in model 1003, renames the model object to match
        // and replaces its texture.
        DieAction d = DieAction.New(1);
        d.target = a;
        Run(d);
        FighterController fc = FighterController.FindController(a);
        Assert.Equal(1003, fc.model);
        Assert.Equal("1003", BattleField.FindFighterGameObject("a").name);
        Assert.True(fc.texture != null && fc.textureReplaced);
        Assert.True(Playing(a, "die_burn"));

        // In gapp mode the same action keeps model 1001 but still sets a texture.
        OptionM.gappMode = true;
        Property b = Place("b", 1001, 0, -2);
        d = DieAction.New(1);
        d.target = b;
        Run(d);
        Assert.Equal(1001, CombatUtil.GetFighterModel(b));
        Assert.True(FighterController.FindController(b).texture != null);
    }

    [Fact]
    public void DodgePlaysTheModelsAnimationElseDodgeCtr()
    {
        NewWorld();
        Property a = Place("a", 1001, 100, 2);
        Property b = Place("b", 1002, 100, -2);
        DodgeAction d = DodgeAction.New();
        d.target = a;
        d.Play();
        Assert.True(Playing(a, "dodge"));
        Assert.Equal("dodge", Shown<CombatFontCtr>()[0].text);
        Assert.True(PlayerLoop.RunUntil(d.IsEnd, 1000));
        // Model 1002 is moved instead: its body goes past x = -2 within 5 frames and returns to
        // -2.
        d = DodgeAction.New();
        d.target = b;
        d.Play();
        PlayerLoop.RunFrames(5);
        Assert.True(Body(b).position.x < -2);
        Assert.True(PlayerLoop.RunUntil(d.IsEnd, 1000));
        Assert.Equal(-2f, Body(b).position.x);
    }

    [Fact]
    public void DeadFighterNeitherDodgesNorTakesHitsAndFrozenOneDoesNotMove()
    {
        NewWorld();
        Property b = Place("b", 1002, 0, -2);
        DieAction die = DieAction.New(0);
        die.target = b;
        Run(die);
        // A dodge on the dead fighter shows no text, and its DodgeCtr reports ended.
        DodgeAction d = DodgeAction.New();
        d.target = b;
        Run(d);
        Assert.Empty(Shown<CombatFontCtr>());
        Assert.True(FighterController.FindController(b).GetComponent<DodgeCtr>().IsEnd);
        // A hit on the dead fighter runs to its end but leaves HighlightCtr disabled.
        DamageAction hit = DamageAction.New(V("([\"damage_type\":1,\"points\":([\"hp\":5,]),\"new_value\":([\"hp\":0,]),])"));
        hit.target = b;
        Run(hit);
        Assert.False(FighterController.FindController(b).GetComponent<HighlightCtr>().enabled);
        // The freeze status comes in through the extra mapping text. A hit on the frozen fighter
        // ends right at Play without the damage animation.
        Property c = Place("c", 1001, 50, 2, "\"status\":([\"freeze\":1,]),");
        hit = DamageAction.New(V("([\"damage_type\":1,\"points\":([\"hp\":5,]),\"new_value\":([\"hp\":45,]),])"));
        hit.target = c;
        hit.Play();
        Assert.True(hit.IsEnd() && !Playing(c, "damage"));
        // This counts every number still under CombatUI in this world, not only c's.
        Assert.Equal(2, Shown<BloodController>().Count);
    }

    [Fact]
    public void DelayStartWaitsForTheCloseupAtMostTwoSeconds()
    {
        NewWorld();
        // The flag stays on for the whole test, so only the time cap can end the action.
        StatusCloseup.IsPlaying = true;
        DelayStartAction d = DelayStartAction.New(null);
        d.Play();
        PlayerLoop.RunUntil(() => Time.time >= 1.9f, 1000);
        Assert.False(d.IsEnd());
        // From 1.9 s, at most 20 more frames are allowed, so the end must come near the 2 s cap.
        Assert.True(PlayerLoop.RunUntil(d.IsEnd, 20));
    }

    [Fact]
    public void DialogOkShowsTheAlert()
    {
        NewWorld();
        DialogOkAction d = DialogOkAction.New("战斗结束");
        d.Play();
        Assert.True(d.IsEnd());
        Assert.NotNull(GameObject.Find("Alart"));
    }

    [Fact]
    public void DoubleHitShowsFromThreeHitsAndPointsOnlyOnTheLast()
    {
        NewWorld();
        // Count 2 shows no ComboUI even with is_end set. From 3 hits on it appears, with point -1
        // while is_end is 0.
        DoubleHitAction.New(V("([\"count\":2,\"point\":10,\"is_end\":1,])")).Play();
        Assert.Null(GameObject.Find("ComboUI"));
        DoubleHitAction.New(V("([\"count\":3,\"point\":30,\"is_end\":0,])")).Play();
        Assert.Equal(-1, GameObject.Find("ComboUI").GetComponent<ComboUI>().point);
        DoubleHitAction d = DoubleHitAction.New(V("([\"count\":4,\"point\":45,\"is_end\":1,])"));
        d.Play();
        // The closing hit's count and point reach ComboUI only after one frame.
        PlayerLoop.RunFrame();
        ComboUI ui = GameObject.Find("ComboUI").GetComponent<ComboUI>();
        Assert.True(d.IsEnd() && ui.count == 4 && ui.point == 45);
    }

    [Fact]
    public void ExecuteIsNamedByItsCommandAndEndsAtOnce()
    {
        // No fighters or tables are needed, so only the player loop is reset. The name is execute_
        // followed by the command.
        PlayerLoop.Reset();
        ExecuteAction e = ExecuteAction.New("sync", V("([\"x\":1,])"));
        e.Play();
        Assert.Equal("execute_sync", e.GetName());
        Assert.True(e.IsEnd() && !e.IsPlaying());
    }

    [Fact]
    public void HideWeaponHidesTheModelsWeapon()
    {
        NewWorld();
        Property a = Place("a", 1001, 100, 2);
        HideWeapon h = HideWeapon.New();
        h.target = a;
        h.Play();
        Assert.True(h.IsEnd());
        Assert.Null(U3DUtil.FindChild(BattleField.FindFighterGameObject("a"), "weapon"));
    }

    [Fact]
    public void ImmuneAndInvalidShowTheirTextOverTheSource()
    {
        NewWorld();
        Property a = Place("a", 1001, 100, 2);
        ImmuneAction i = ImmuneAction.New();
        // Both texts appear over the source in the order played, and the first sits at the
        // blood_pos object's position.
        i.source = a;
        i.Play();
        InvalidAction v = InvalidAction.New();
        v.source = a;
        v.Play();
        Assert.True(i.IsEnd() && v.IsEnd());
        Assert.Equal(new[] { "immune", "invalid" }, Shown<CombatFontCtr>().ConvertAll(f => f.text));
        Assert.Equal(GameObject.Find("blood_pos").transform.position, Shown<CombatFontCtr>()[0].transform.position);
    }

    [Fact]
    public void MenuOpenedRunsTheHandlersOfTheMessage()
    {
        PlayerLoop.Reset();
        LPCValue got = null;
        MsgM.RegisterHandler("MSG_MENU_OPENED", (cmd, args) => got = args);
        LPCValue menu = V("([\"menu\":\"bag\",])");
        MenuOpenedAction m = MenuOpenedAction.New(menu);
        m.Play();
        Assert.True(m.IsEnd());
        // Assert.Same requires the handler to get the very instance given to MenuOpenedAction.
        Assert.Same(menu, got);
    }

    [Fact]
    public void JointAttackWaitsAFrameFromThreeAttackers()
    {
        NewWorld();
        JointAttackAction two = JointAttackAction.New(2);
        two.Play();
        JointAttackAction three = JointAttackAction.New(3);
        three.Play();
        Assert.True(two.IsEnd());
        Assert.False(three.IsEnd());
        PlayerLoop.RunFrame();
        Assert.True(three.IsEnd());
    }

    [Fact]
    public void LineagePlaysEffectGhostAndPlate()
    {
        NewWorld();
        Property a = Place("a", 1001, 100, 2);
        LineageAction l = LineageAction.New(10);
        l.source = a;
        l.Play();
        Transform fighter = Body(a);
        float ghost = 0;
        bool plate = false, effect = false, info = false;
        // Each frame, any child of the body that has AnimationPlay and is not the model counts as
        // the ghost. It must be at alpha 0.6 and x = 2, and its last seen scale x must be 3.2. The
        // plate, effect and skill info only need to appear at some frame.
        Assert.True(PlayerLoop.RunUntil(() => {
            foreach (Transform t in fighter) {
                if (t.gameObject != BattleField.FindFighterGameObject("a") && t.GetComponent<AnimationPlay>() != null) {
                    ghost = t.localScale.x;
                    Assert.True(t.GetComponent<AnimationPlay>().alpha == 0.6f && t.position.x == 2f);
                }
            }
            GameObject p = GameObject.Find("LineagePlate");
            plate |= p != null && p.GetComponent<LineagePlate>().texture != null;
            effect |= U3DUtil.FindChild(fighter.gameObject, "xuetongjiEffect") != null;
            info |= Shown<CombatSkillInfo>().Count == 1 && Shown<CombatSkillInfo>()[0].text == "龙之血统";
            return l.IsEnd();
        }, 2000));
        Assert.Equal(3.2f, ghost, 3);
        Assert.True(plate && effect && info);
        // Once the action ends, the body has three children and the plate is gone.
        Assert.Equal(3, fighter.childCount);
        Assert.Null(GameObject.Find("LineagePlate"));
    }

    [Fact]
    public void LineageWithAFailedDownloadShowsNothing()
    {
        NewWorld();
        Property a = Place("a", 1001, 100, 2);
        LineageAction l = LineageAction.New(11);
        l.source = a;
        l.Play();
        // Lineage 11 still ends, but it shows nothing and only logs the failure with its id.
        Assert.True(PlayerLoop.RunUntil(l.IsEnd, 1000));
        Assert.Empty(Shown<CombatSkillInfo>());
        Assert.Null(GameObject.Find("LineagePlate"));
        Assert.Null(U3DUtil.FindChild(Body(a).gameObject, "xuetongjiEffect"));
        Assert.Contains(Debug.logs, s => s.Contains("下载血统特效或插图失败:11"));
    }
}
