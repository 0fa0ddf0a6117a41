// The host's part, which Unity's player would do: it builds the scene, starts it as the engine
// would, runs frames at 60 a second, and reads typed commands that stand in for the screen, the
// touch screen and the back key: wait, press, tap, back, name, show, quit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Turns typed lines into scene actions: the constructor builds the Scene, and Execute then takes
/// one line at a time. A press reaches a handler only if s_dicButtons lists it and its wired widget
/// is active and, for a UIButton, enabled.
/// </summary>
public class Program
{
    // The button (or panel) that each handler's press goes through, as the scene's widgets wire them;
    // "" for a button that sits on its screen itself. Only these handlers can be pressed.
    static readonly Dictionary<string, string> s_dicButtons = new Dictionary<string, string>
    {
        { "MainGUI_Ctrl.Evt_Btn_Story", "m_btnStory" }, { "MainGUI_Ctrl.Evt_Btn_CustomMode", "m_btnCustom" },
        { "MainGUI_Ctrl.Evt_Btn_Shop", "m_btnShop" }, { "MainGUI_Ctrl.Evt_Btn_Setup", "m_btnSetup" },
        { "MainGUI_Ctrl.Evt_Btn_ProLink", "m_btnBuyPro" }, { "MainGUI_Ctrl.Evt_Btn_Sound", "m_objSetupGUI" },
        { "MainGUI_Ctrl.Evt_Btn_Music", "m_objSetupGUI" }, { "MainGUI_Ctrl.Evt_Btn_SetupExit", "m_objSetupGUI" },
        { "MainGUI_Ctrl.Evt_Btn_Help", "m_objSetupGUI" }, { "MainGUI_Ctrl.Evt_Btn_Credit", "m_objSetupGUI" },
        { "MainGUI_Ctrl.Evt_Btn_CreditExit", "m_objCreditGUI" },
        { "HelpGUI_Ctrl.Evt_Next", "" }, { "HelpGUI_Ctrl.Evt_Prev", "" }, { "HelpGUI_Ctrl.Evt_Exit_Btn", "" },
        { "ShopGUI_Ctrl.Evt_Main_Btn", "" }, { "ShopGUI_Ctrl.Evt_ADBtn_Point", "" },
        { "StoryGUI_Ctrl.Evt_Btn_Main", "" }, { "GameGUI_Ctrl.Evt_Btn_Main", "" }, { "CustomGUI_Ctrl.Evt_Btn_Hide", "" },
        { "StoryGUI_Ctrl.Evt_Btn_Skip", "m_objStoryGUI" }, { "StoryGUI_Ctrl.Evt_Btn_ProLink", "m_objSelectMenu" },
        { "StoryGUI_Ctrl.Evt_Select_Girl_Btn_1", "m_btnGirl_1" }, { "StoryGUI_Ctrl.Evt_Select_Girl_Btn_2", "m_btnGirl_2" },
        { "StoryGUI_Ctrl.Evt_Select_Girl_Btn_3", "m_btnGirl_3" }, { "StoryGUI_Ctrl.Evt_Select_Girl_Btn_4", "m_btnGirl_4" },
        { "StoryGUI_Ctrl.Evt_Select_Girl_Btn_5", "m_btnGirl_5" },
        { "GameGUI_Ctrl.Evt_Btn_MainOK", "m_objMainMenuGUI" }, { "GameGUI_Ctrl.Evt_Btn_MainExit", "m_objMainMenuGUI" },
        { "GameGUI_Ctrl.Evt_Item_Hand", "m_btnHand" }, { "GameGUI_Ctrl.Evt_Item_Batt", "m_btnBatt" },
        { "GameGUI_Ctrl.Evt_Item_Electro", "m_btnElectro" }, { "GameGUI_Ctrl.Evt_Item_Missile", "m_btnMissile" },
        { "GameGUI_Ctrl.Evt_Item_Spray", "m_btnSpray" }, { "GameGUI_Ctrl.Evt_Item_Flash", "m_btnFlash" },
        { "GameGUI_Ctrl.Evt_Item_Health", "m_btnMedic" },
        { "GameOverGUI_Ctrl.Evt_Btn_Main", "m_btnMain" }, { "GameOverGUI_Ctrl.Evt_Btn_Replay", "m_btnReplay" },
        { "GameOverGUI_Ctrl.Evt_Btn_Continue", "m_btnContinue" }, { "GameOverGUI_Ctrl.Evt_Btn_LeaderBoard", "m_btnRank" },
        { "ShopScroll_Item.Evt_Purchase_Btn", "m_btnBuy" },
        { "CustomScroll_Item.Evt_Btn_Apply", "m_btnApply" }, { "CustomScroll_Item.Evt_Btn_Release", "m_btnRelease" },
        { "CustomScroll_Item.Evt_Btn_Purchase", "m_btnPurchase" },
        { "CustomGUI_Ctrl.Evt_Btn_Normal", "m_btnNormal" }, { "CustomGUI_Ctrl.Evt_Btn_Danger", "m_btnDanger" },
        { "CustomGUI_Ctrl.Evt_Btn_Bitten", "m_btnBitten" }, { "CustomGUI_Ctrl.Evt_Btn_Head", "m_btnHead" },
        { "CustomGUI_Ctrl.Evt_Btn_Body", "m_btnBody" }, { "CustomGUI_Ctrl.Evt_Btn_Breast", "m_btnBreast" },
        { "CustomGUI_Ctrl.Evt_Btn_Hip", "m_btnHip" }, { "CustomGUI_Ctrl.Evt_Btn_Leg", "m_btnLeg" },
        { "CustomGUI_Ctrl.Evt_Btn_Hair", "m_objLeftBtns" }, { "CustomGUI_Ctrl.Evt_Btn_Clothes", "m_objLeftBtns" },
        { "CustomGUI_Ctrl.Evt_Btn_Socks", "m_objLeftBtns" }, { "CustomGUI_Ctrl.Evt_Btn_Shoes", "m_objLeftBtns" },
        { "CustomGUI_Ctrl.Evt_Btn_Acc", "m_objLeftBtns" }, { "CustomGUI_Ctrl.Evt_Btn_Pose", "m_objLeftBtns" },
        { "CustomGUI_Ctrl.Evt_Btn_Background", "m_objLeftBtns" }, { "CustomGUI_Ctrl.Evt_Btn_Face", "m_objLeftBtns" },
        { "CustomGUI_Ctrl.Evt_Btn_Color", "m_objFaceModify" }, { "CustomGUI_Ctrl.Evt_Btn_Eye_1", "m_objFaceModify" },
        { "CustomGUI_Ctrl.Evt_Btn_Eye_2", "m_objFaceModify" }, { "CustomGUI_Ctrl.Evt_Btn_Mouth", "m_objFaceModify" },
        { "CustomGUI_Ctrl.Evt_Btn_Brows", "m_objFaceModify" }, { "CustomGUI_Ctrl.Evt_Btn_Cheek", "m_objFaceModify" },
        { "CustomGUI_Ctrl.Evt_Btn_FaceDefault", "m_objFaceModify" }, { "CustomGUI_Ctrl.Evt_Btn_FaceMode_Close", "m_objFaceBtns" },
        { "CustomGUI_Ctrl.Evt_Btn_CharacterSlot", "m_objRightBtns" }, { "CustomGUI_Ctrl.Evt_Btn_Save", "m_objRightBtns" },
        { "CustomGUI_Ctrl.Evt_Btn_Start", "m_objRightBtns" }, { "CustomGUI_Ctrl.Evt_Btn_Main", "m_objRightBtns" },
        { "CustomGUI_Ctrl.Evt_ADBtn_Point", "m_objRightBtns" },
    };

    /// <summary>
    /// Every report and refusal is written here; the constructor also hands the same writer to
    /// Engine.Out.
    /// </summary>
    readonly TextWriter m_Out;
    public readonly Scene m_Scene;

    /// <summary>Builds and starts the scene with the options --data, --lang and --seed.</summary>
    public Program(string[] args, TextWriter output)
    {
        m_Out = output;
        Engine.Out = output;
        // Options are read in pairs, so a trailing option with no value is ignored and unknown
        // options are skipped. For example, "--seed 7 --lang" applies the seed and drops the lone
        // --lang.
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                // Directory.CreateDirectory creates the folder if it is missing, and FullName
                // makes the path absolute.
                case "--data": Application.persistentDataPath = Directory.CreateDirectory(args[i + 1]).FullName; break;
                // Enum.Parse needs an exact SystemLanguage name and throws on any other value.
                case "--lang": Application.systemLanguage = Enum.Parse<SystemLanguage>(args[i + 1]); break;
                case "--seed": UnityEngine.Random.InitState(int.Parse(args[i + 1])); break;
            }
        }
        // The played-sound list is static, so it is emptied before the scene is built; the first
        // show then lists only sounds played from here on.
        AudioSource.s_lstPlayed.Clear();
        m_Scene = new Scene();
        // One frame runs right after the scene is built, before any command is read.
        Engine.Step(1f / 60);
    }

    public static void Main(string[] args)
    {
        var program = new Program(args, Console.Out);
        string line;
        // Reading stops at end of input or when Execute returns false after quit.
        while ((line = Console.ReadLine()) != null && program.Execute(line)) { }
    }

    /// <summary>Runs one command; false after quit.</summary>
    public bool Execute(string line)
    {
        // The split gives at most two words: the command and everything after it. For example,
        // "press GameGUI_Ctrl.Evt_Item_Hand 2" gives "press" and "GameGUI_Ctrl.Evt_Item_Hand 2". A
        // blank line does nothing and keeps the loop going.
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        string rest = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "wait":
                // The number is parsed with the invariant culture, so "0.5" works whatever the
                // machine's locale is.
                Wait(float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture));
                break;
            case "press":
                Press(rest);
                break;
            case "tap":
                // A tap takes x and y in world units, separated by one space; the main camera
                // turns them into the screen point that Input.Touch receives.
                float[] xy = rest.Split(' ').Select(s => float.Parse(s, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                Input.Touch(Camera.main.WorldToScreenPoint(new Vector3(xy[0], xy[1], 0)));
                // Each tap and back is followed by exactly one frame.
                Engine.Step(1f / 60);
                break;
            case "back":
                Input.Back();
                Engine.Step(1f / 60);
                break;
            case "name":
                CustomGUI_Ctrl custom = m_Scene.Get<CustomGUI_Ctrl>();
                // The name is typed only while its label is active in the hierarchy. The text is
                // set first because Evt_Input_Name is called straight after.
                if (!custom.m_LbName.gameObject.activeInHierarchy) { m_Out.WriteLine("refused: the name field is not visible"); break; }
                custom.m_LbName.text = rest;
                custom.Evt_Input_Name();
                break;
            case "show":
                Show();
                break;
            case "quit":
                return false;
            default:
                // An unknown command is reported, but the loop still goes on.
                m_Out.WriteLine("unknown command: " + words[0]);
                break;
        }
        return true;
    }

    public void Wait(float seconds)
    {
        // Seconds are rounded to whole 60 Hz frames: 0.5 runs 30 steps, 0.001 rounds to 0 and runs
        // none, and a negative time runs none.
        for (int i = (int)Math.Round(seconds * 60); i > 0; i--) Engine.Step(1f / 60);
    }

    /// <summary>Presses the button wired to Type.Method on the N-th visible instance of Type.</summary>
    void Press(string target)
    {
        string[] words = target.Split(' ');
        string[] names = words[0].Split('.');
        // The optional count is 1-based and picks among the matching instances in the order
        // Engine.Live returns them.
        int n = words.Length > 1 ? int.Parse(words[1]) : 1;
        // The type is looked up by name in this program's assembly; an unknown name leaves it null
        // and the press is refused below.
        Type type = typeof(Program).Assembly.GetType(names[0]);
        // Only a handler with no parameters is found, since Invoke below passes no arguments.
        MethodInfo method = type?.GetMethod(names.Length > 1 ? names[1] : "", Type.EmptyTypes);
        // The handler must both exist on the type and appear in s_dicButtons; either missing gives
        // the same refusal.
        if (method == null || !s_dicButtons.TryGetValue(words[0], out string field)) { m_Out.WriteLine("refused: no button's handler " + words[0]); return; }
        // The exact-type test leaves out subclasses of the named type.
        List<Component> visible = Engine.Live<Component>().FindAll(c => c.GetType() == type);
        if (visible.Count < n) { m_Out.WriteLine("refused: " + names[0] + " is not visible"); return; }
        Component owner = visible[n - 1];
        // An empty entry means the owner's own object is the button. Otherwise the entry names a
        // public field on the owner, such as m_btnGirl_3 for Evt_Select_Girl_Btn_3.
        object widget = field == "" ? owner : type.GetField(field).GetValue(owner);
        // A wired field holds either a component or a GameObject, so both lead to the GameObject
        // whose activity is checked.
        GameObject go = widget is Component c ? c.gameObject : (GameObject)widget;
        if (!go.activeInHierarchy) { m_Out.WriteLine("refused: " + field + " is hidden"); return; }
        // Only a UIButton has an enabled state; panels and other widgets pass once they are
        // active.
        if (widget is UIButton button && !button.isEnabled) { m_Out.WriteLine("refused: " + field + " is disabled"); return; }
        method.Invoke(owner, null);
    }

    /// <summary>Prints what the screen shows.</summary>
    public void Show()
    {
        // Screens are printed in s_arrScreens order, and only those active in the hierarchy.
        foreach (Type screen in Scene.s_arrScreens)
            if (m_Scene.Get(screen).gameObject.activeInHierarchy) m_Out.WriteLine("screen " + screen.Name);
        // Each component is printed by the first case it matches, so a component that is both a
        // label and something else shows only as a label.
        foreach (Component c in Engine.Live<Component>())
        {
            switch (c)
            {
                case UILabel label:
                    // Line breaks become " | " so that each label stays on one output line.
                    m_Out.WriteLine("label " + c.name + ": " + label.text.Replace("\n", " | "));
                    break;
                case UIButton button:
                    m_Out.WriteLine("button " + c.name + (button.isEnabled ? "" : " (disabled)"));
                    break;
                case UIProgressBar bar:
                    m_Out.WriteLine("bar " + c.name + " " + bar.value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
                    break;
                // Music is listed only while its source is playing.
                case AudioSource audio when audio.isPlaying:
                    m_Out.WriteLine("music " + c.name);
                    break;
                // Because && binds tighter than ||, this matches any Mosquito_ type except the
                // generator, or any Havestor_Ctrl.
                case MonoBehaviour mb when c.GetType().Name.StartsWith("Mosquito_") && !(c is Mosquito_Generator) || c is Havestor_Ctrl:
                    m_Out.WriteLine("mosquito " + c.GetType().Name + " " + c.transform.position);
                    break;
                case Missile_Ctrl:
                    m_Out.WriteLine("missile " + c.transform.position);
                    break;
            }
        }
        m_Out.WriteLine("sounds: " + string.Join(", ", AudioSource.s_lstPlayed));
        // The list is cleared after printing, so each show lists only the sounds played since the
        // previous show.
        AudioSource.s_lstPlayed.Clear();
    }
}
