/*
 * Tests the core runtime pieces: LPC values and their text form, path queries on Container data,
 * coroutines and named timers, ini parsing, the yes/no dialog and per-file trace logging.
 * Coroutines and timers get no frames from the engine here, so the Frames helper advances the
 * clock and then steps them the way the Scheduler does. All timings assume 20 ms per frame: 100 ms
 * is five frames and a one-second timer is fifty.
 */
using System.Collections;
using System.Collections.Generic;
using Logic.LPC;
using UnityEngine;
using Xunit;

public class CoreTests
{
    // 一帧：引擎推进时钟，再像Scheduler.Update那样推定时器和协同例程
    static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
        {
            // The clock must advance before Timer and Coroutine run; in the other order they would
            // see each frame's time one step late.
            PlayerLoop.RunFrame();
            Timer.Update();
            Coroutine.Update();
        }
    }

    [Fact]
    public void MappingKeepsIntAndStringKeysApartAndMissingKeyReadsNull()
    {
        PlayerLoop.Reset();
        LPCMapping m = LPCValueFactory.CreateMapping().AsMapping;
        m[1] = LPCValueFactory.Create(10);
        // The int 1 and the string "1" are separate keys, so neither write overwrites the other.
        m["1"] = LPCValueFactory.Create("ten");
        Assert.Equal(10, m[1].AsInt);
        Assert.Equal("ten", m["1"].AsString);
        // Missing keys read as null rather than throwing.
        Assert.Null(m[2]);
        Assert.Null(m["combo_delay"]);
        Assert.False(m.ContainsKey("2"));
        var ints = new List<int>();
        var strs = new List<string>();
        // Keys yields boxed ints and strings as they were stored.
        foreach (object k in m.Keys)
        {
            if (k is int) ints.Add((int)k); else strs.Add((string)k);
        }
        Assert.Equal(new[] { 1 }, ints);
        Assert.Equal(new[] { "1" }, strs);
    }

    [Fact]
    public void TextFormReadsBackToTheSameValues()
    {
        PlayerLoop.Reset();
        // Mappings are written ([k:v,]) and arrays ({...}), each element followed by a comma, with
        // backslash escapes in strings. ToString must reproduce this text character for character.
        string text = "([\"k\":1,2:\"a\\\"b\\\\\",\"list\":({1.5,-3,\"x\",([]),({}),}),\"f\":2.0,])";
        LPCValue v = LPCValue.Parse(text);
        Assert.Equal(text, v.ToString());
        Assert.Equal("a\"b\\", v.AsMapping[2].AsString);
        LPCArray list = v.AsMapping["list"].AsArray;
        Assert.Equal(5, list.Count);
        Assert.Equal(1.5f, list[0].AsFloat);
        Assert.Equal(-3, list[1].AsInt);
        Assert.True(list[3].IsMapping);
        Assert.True(list[4].IsArray);
        // 2.0是float，写回仍带小数点
        Assert.Equal("2.0", v.AsMapping["f"].ToString());
        // Whitespace around tokens is accepted.
        Assert.Equal(7, LPCValue.Parse(" ([ \"a\" : 7 ]) ").AsMapping["a"].AsInt);
        // An unclosed array, a bare word and a trailing second value each throw FormatException.
        Assert.Throws<System.FormatException>(() => LPCValue.Parse("({1,"));
        Assert.Throws<System.FormatException>(() => LPCValue.Parse("abc"));
        Assert.Throws<System.FormatException>(() => LPCValue.Parse("1 2"));
    }

    [Fact]
    public void PropertyQueryByPathSeesWhatDbaseSetWrote()
    {
        PlayerLoop.Reset();
        Container pet = new Container(LPCValue.Parse(
            "([\"rid\":\"p1\",\"level\":12,\"improvement\":([\"skill_hp\":([\"skill_id\":7,\"value\":30,]),]),"
            + "\"skills\":([7:3,]),\"baggage\":([\"book\":([\"book_level\":4,]),]),])").AsMapping);
        // A missing path gives the type's default through Query<int> and null through the untyped
        // Query.
        Assert.Equal(0, pet.Query<int>("action/die"));
        Assert.Null(pet.Query("action/die"));
        // DieAction写入，DamageAction/DodgeAction按路径读
        pet.dbase.Set("action/die", 1);
        Assert.Equal(1, pet.Query<int>("action/die"));
        Assert.True(pet.Query("action").IsMapping);
        Assert.Equal(0, pet.dbase.Query("damage_action_count", 0));
        pet.dbase.Set("damage_action_count", 2);
        Assert.Equal(2, pet.dbase.Query("damage_action_count", 0));
        Assert.Equal(7, pet.Query("improvement/skill_hp").AsMapping["skill_id"].AsInt);
        Assert.Null(pet.Query("improvement/skill_mp"));
        // A path that runs through a non-mapping value (an int here) gives null.
        Assert.Null(pet.Query("level/x"));
        Assert.Equal("p1", pet.GetRid());
        Assert.Equal(12, pet.QueryAttrib("level"));
        Assert.Equal(3, pet.GetSkill(7));
        // Skills are keyed by int id; an unknown id counts as 0.
        Assert.Equal(0, pet.GetSkill(8));
        Assert.Equal(4, pet.baggage.GetCarryByPos("book").Query<int>("book_level"));
        Assert.Null(pet.baggage.GetCarryByPos("gem"));
    }

    static IEnumerator Waits(List<string> log)
    {
        log.Add("start");
        // 100 ms of engine time is five frames.
        yield return new WaitForMSeconds(100);
        log.Add("after 100ms");
        yield return null;
        log.Add("next frame");
    }

    [Fact]
    public void RoutineWaitsOnTheEngineClockAndThenRunsItsFinishCallback()
    {
        PlayerLoop.Reset();
        var log = new List<string>();
        // DispatchService runs the routine up to its first yield at once, which is why "start" is
        // already logged.
        Coroutine.DispatchService(Waits(log), null, () => log.Add("finish"), string.Empty);
        Assert.Equal(new[] { "start" }, log);
        Frames(4);  // 80ms
        Assert.Equal(new[] { "start" }, log);
        Frames(1);  // 100ms
        Assert.Equal(new[] { "start", "after 100ms" }, log);
        Frames(1);
        // yield null resumes on the next frame; the finish callback runs in the same frame the
        // routine ends.
        Assert.Equal(new[] { "start", "after 100ms", "next frame", "finish" }, log);
        Frames(3);
        // The finish callback runs only once; later frames add nothing.
        Assert.Equal(4, log.Count);
    }

    static IEnumerator Parent(List<string> log)
    {
        log.Add("parent");
        // Yielding an IEnumerator runs it as a child, and the parent resumes only after the child
        // ends.
        yield return Waits(log);
        log.Add("parent again");
    }

    [Fact]
    public void NestedRoutineRunsToItsEndBeforeTheParentResumes()
    {
        PlayerLoop.Reset();
        var log = new List<string>();
        Coroutine.DispatchService(Parent(log), null, () => log.Add("finish"), string.Empty);
        Frames(5);
        Assert.Equal(new[] { "parent", "start", "after 100ms" }, log);
        Frames(1);
        // The nested run takes the same six frames as the flat one; the child's last step, the
        // parent's rest and finish all happen in one frame.
        Assert.Equal(new[] { "parent", "start", "after 100ms", "next frame", "parent again", "finish" }, log);
    }

    [Fact]
    public void RoutineStopsWhenItsOwnerIsDestroyed()
    {
        PlayerLoop.Reset();
        var log = new List<string>();
        GameObject button = new GameObject("button");
        Coroutine.DispatchService(Waits(log), button);
        // The owner is destroyed before any frame runs, so the routine never gets past its first
        // yield.
        Object.Destroy(button);
        Frames(10);
        Assert.Equal(new[] { "start" }, log);
    }

    [Fact]
    public void TimerFiresOnceAfterItsIntervalAndDeleteCancelsIt()
    {
        PlayerLoop.Reset();
        int fired = 0;
        // An interval of 1 is one second, fifty frames.
        new Timer("t", 1, new Task(delegate(object para, object[] list) { fired++; }));
        Frames(49);
        Assert.Equal(0, fired);
        Frames(1);
        Assert.Equal(1, fired);
        Frames(100);
        // The timer fires once; it does not repeat.
        Assert.Equal(1, fired);

        // 同名重建顶替旧的（ADSupport先Delete再new）；Delete后不再触发
        new Timer("t", 1, new Task(delegate(object para, object[] list) { fired += 10; }));
        // 25 frames is halfway through the new timer's second, so Delete cancels it before it
        // fires and the += 10 never runs.
        Frames(25);
        Timer.Delete("t");
        Frames(50);
        Assert.Equal(1, fired);
    }

    [Fact]
    public void IniFileReadsSectionsAndSkipsComments()
    {
        PlayerLoop.Reset();
        // Lines end in \r\n or \n. Lines starting with ; or # are skipped, and spaces around = are
        // trimmed.
        var ini = IniFile.ReadWholeIni("; top\r\n[evil_en_google]\r\ntd_key = abc\r\n# detail=9\r\ndetail=1\r\n\r\n[fb]\nreceipt_url=http://127.0.0.1:18080/receipt?a=1\n");
        Assert.Equal("abc", ini["evil_en_google"]["td_key"]);
        Assert.Equal("1", ini["evil_en_google"]["detail"]);
        Assert.Equal(2, ini["evil_en_google"].Count);
        // The value is split at the first = only, so the = in the query string stays in it.
        Assert.Equal("http://127.0.0.1:18080/receipt?a=1", ini["fb"]["receipt_url"]);
        // The outer dictionary is keyed by section name, never by key.
        Assert.False(ini.ContainsKey("detail"));
    }

    [Fact]
    public void BoolDialogButtonsCallTheirCallbackAndClose()
    {
        PlayerLoop.Reset();
        GameObject okWith = null;
        MenuFactory.ShowBoolDialog("quit?", string.Empty, delegate(GameObject dialog) { okWith = dialog; }, null);
        GameObject d = GameObject.Find("BoolDialog");
        d.GetComponent<BoolDialogWnd>().OnOk();
        // The OK callback receives the dialog's own GameObject.
        Assert.Same(d, okWith);
        Frames(1);
        // The dialog is gone only after a frame, since destruction waits for the frame end.
        Assert.Null(GameObject.Find("BoolDialog"));

        // 没有取消回调时取消只关闭对话框
        MenuFactory.ShowBoolDialog("update?", string.Empty, null, null);
        GameObject.Find("BoolDialog").GetComponent<BoolDialogWnd>().OnCancel();
        Frames(1);
        Assert.Null(GameObject.Find("BoolDialog"));
    }

    [Fact]
    public void TraceIsPrintedOnlyForFilesWithTracingOn()
    {
        PlayerLoop.Reset();
        LogImpl log = new LogImpl();
        log.Init();
        // Only MsgM.cs is switched off; after Init, other files trace by default.
        log.EnableTrace("MsgM.cs", false);
        log.Trace("MsgM.cs", "hidden {0}", 1);
        log.Trace("DamageAction.cs", "没有受创动作：{0}，不播放", "hit");
        // With no args, braces in the text are printed as they are.
        log.Trace("App.cs", "{no args}");
        Assert.DoesNotContain(Debug.logs, l => l.Contains("hidden"));
        // Each printed trace is prefixed with the file name in brackets, and args are filled into
        // the format.
        Assert.Contains(Debug.logs, l => l.Contains("[DamageAction.cs] 没有受创动作：hit，不播放"));
        Assert.Contains(Debug.logs, l => l.Contains("[App.cs] {no args}"));
    }
}
