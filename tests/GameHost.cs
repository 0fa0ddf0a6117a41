using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share static state (DataManager, LanguageManager, the engine's world): one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game in a fresh data folder and runs typed commands, as a player would.</summary>
public sealed class GameHost : IDisposable
{
    public readonly string m_strData = Path.Combine(Path.GetTempPath(), "mosquito-test-" + Guid.NewGuid().ToString("N"));
    readonly StringWriter m_Out = new StringWriter();
    public Program m_Program;

    public GameHost(string lang = "English", bool start = true)
    {
        Social.Active = null;
        Store.Billing.s_bTestPaid = false;
        if (start) Start(lang);
    }

    /// <summary>Starts (or restarts) the game on the same data folder and waits for the main menu.</summary>
    public string Start(string lang = "English")
    {
        m_Out.GetStringBuilder().Clear();
        m_Program = new Program(new[] { "--data", m_strData, "--lang", lang, "--seed", "1" }, m_Out);
        m_Program.Wait(3);
        return m_Out.ToString();
    }

    public Scene Scene => m_Program.m_Scene;

    /// <summary>Runs the commands and returns what they printed.</summary>
    public string Run(params string[] commands)
    {
        m_Out.GetStringBuilder().Clear();
        foreach (string c in commands) m_Program.Execute(c);
        return m_Out.ToString();
    }

    /// <summary>Buys the full version in the shop, the store answering paid for this purchase only, and goes back to the main menu.</summary>
    public void Buy_Pro()
    {
        Store.Billing.s_bTestPaid = true;
        Run("press MainGUI_Ctrl.Evt_Btn_Shop", "press ShopScroll_Item.Evt_Purchase_Btn 1", "press ShopGUI_Ctrl.Evt_Main_Btn", "wait 2");
        Store.Billing.s_bTestPaid = false;
    }

    /// <summary>Touches the screen at a world point.</summary>
    public string Tap(Vector3 p) => Run(FormattableString.Invariant($"tap {p.x} {p.y}"));

    /// <summary>Taps on-screen mosquitoes of kind T, as a player would, until done() or the bound runs out.</summary>
    public void Swat<T>(Func<bool> done) where T : Component
    {
        for (int i = 0; i < 4000 && !done(); i++)
        {
            T target = Engine.Live<T>().Find(m => Math.Abs(m.transform.position.x) < 3.5f && Math.Abs(m.transform.position.y) < 6.3f);
            if (target == null) Run("wait 0.05");
            else Tap(target.transform.position);
        }
    }

    /// <summary>Touches the girl's hip (17 shame a touch) until the game-over screen opens; returns what was printed.</summary>
    public string Shame_Over()
    {
        string printed = "";
        for (int i = 0; i < 20 && !Scene.Get<GameOverGUI_Ctrl>().gameObject.activeInHierarchy; i++) printed += Run("tap 0 -0.9");
        return printed;
    }

    /// <summary>Taps the game-over balloon away after its 1 s and waits for the results to fade in.</summary>
    public string Results() => Run("wait 1.1", "tap 0 0", "wait 1", "show");

    public void Dispose()
    {
        Store.Billing.s_bTestPaid = false;
        Time.timeScale = 1f;
        if (Directory.Exists(m_strData)) Directory.Delete(m_strData, true);
    }
}
