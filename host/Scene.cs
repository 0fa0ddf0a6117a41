// The host's part, which Unity's editor would hold: the game's single scene. One object per
// manager and screen, every public reference field filled as the inspector had it (by reflection),
// the templates that scripts clone, the girl's body colliders, and the Animator clips.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Scene
{
    // The scene's managers and screens: a field of one of these types points at the one instance.
    static readonly Type[] s_arrManagers =
    {
        typeof(MainManager), typeof(REQUEST), typeof(EVENT), typeof(File_Ctrl), typeof(GameManager), typeof(GUIManager),
        typeof(SoundManager), typeof(Charater_Ctrl), typeof(Itme_Ctrl), typeof(Mosquito_Generator), typeof(LBManager),
        typeof(ADManager), typeof(InAppManager),
    };

    public static readonly Type[] s_arrScreens =
    {
        typeof(MainGUI_Ctrl), typeof(CustomGUI_Ctrl), typeof(GameGUI_Ctrl), typeof(GameOverGUI_Ctrl),
        typeof(ShopGUI_Ctrl), typeof(StoryGUI_Ctrl), typeof(HelpGUI_Ctrl),
    };

    // Arrays the inspector filled: three game tracks, five story tracks, bitten sounds, bonus items.
    static readonly Dictionary<string, int> s_dicArrayLength = new Dictionary<string, int>
    {
        { "m_AudGame", 3 }, { "m_AudStory", 5 }, { "m_AudBitten", 3 }, { "m_arrBonusItemTex", 5 },
    };

    // Body parts of the girl at the origin: place and radius, for pose 1 (pose 2 stands a little to the right).
    static readonly (DataManager.EMOTION_KIND, float, float)[] s_arrBodyParts =
    {
        (DataManager.EMOTION_KIND.HEAD, 3.2f, 0.7f), (DataManager.EMOTION_KIND.BREAST, 1.4f, 0.5f),
        (DataManager.EMOTION_KIND.BODY, 0.3f, 0.5f), (DataManager.EMOTION_KIND.HIP, -0.9f, 0.6f),
        (DataManager.EMOTION_KIND.LEG, -3.2f, 0.9f),
    };

    // Widgets that sit inside a panel of the same screen, so they show only with it.
    static readonly Dictionary<string, string> s_dicPanels = new Dictionary<string, string>
    {
        { "m_lbCopyright", "m_objCreditGUI" }, { "m_objMusicON", "m_objSetupGUI" }, { "m_objMusicOFF", "m_objSetupGUI" },
        { "m_objSoundON", "m_objSetupGUI" }, { "m_objSoundOFF", "m_objSetupGUI" },
        { "m_objNarration", "m_objStoryGUI" }, { "m_objGirlTalk", "m_objStoryGUI" }, { "m_objPlayerTalk", "m_objStoryGUI" },
        { "m_objPlayerThink", "m_objStoryGUI" }, { "m_lbNarration", "m_objNarration" }, { "m_lbGirlTalk", "m_objGirlTalk" },
        { "m_lbPlayerTalk", "m_objPlayerTalk" }, { "m_lbPlayerThink", "m_objPlayerThink" }, { "m_LbHelp_STAGE_BAR", "m_objHelp_1" },
    };

    readonly Dictionary<Type, Component> m_dicInstances = new Dictionary<Type, Component>();
    Camera m_MainCamera;
    Camera m_GUICamera;


    public T Get<T>() where T : Component => (T)m_dicInstances[typeof(T)];
    public Component Get(Type type) => m_dicInstances[type];

    /// <summary>Builds the scene on an empty engine world.</summary>
    public Scene()
    {
        Engine.Reset();
        m_MainCamera = new GameObject("Main Camera").AddComponent<Camera>();
        m_MainCamera.transform.position = new Vector3(0, 0, -10);
        Camera.main = m_MainCamera;
        m_GUICamera = new GameObject("UICamera").AddComponent<Camera>();

        foreach (Type type in s_arrManagers)
            m_dicInstances[type] = new GameObject(type.Name).AddComponent(type);
        foreach (Type type in s_arrScreens)
            Add(type, type.Name, m_dicInstances[typeof(GUIManager)].gameObject);

        // The mosquitoes' point effect and health bar are the game screen's, each under a holder of its own.
        // The point effect's clip ends it after a second.
        GameGUI_Ctrl game = Get<GameGUI_Ctrl>();
        game.m_objPointEffect = Child(Child(game.gameObject, "PointEffects"), "m_objPointEffect");
        Child(game.m_objPointEffect, "Label").AddComponent<UILabel>();
        game.m_objPointEffect.AddComponent<Auto_EffectDestroyer>();
        game.m_objPointEffect.AddComponent<Animator>().keys.Add((1.0f, Call("Evt_End_Ani")));
        game.m_objMosquitoHealth = Child(Child(game.gameObject, "HealthBars"), "m_objMosquitoHealth");
        game.m_objMosquitoHealth.AddComponent<UIProgressBar>();

        foreach (Component c in new List<Component>(m_dicInstances.Values)) Fill(c);

        // The music tracks loop; effect, voice and bitten sounds play once.
        SoundManager sound = Get<SoundManager>();
        foreach (AudioSource music in new[] { sound.m_AudMain, sound.m_AudStageClear, sound.m_AudGameOver }.Concat(sound.m_AudGame).Concat(sound.m_AudStory))
            music.loop = true;

        Charater_Ctrl girl = Get<Charater_Ctrl>();
        Body_Colliders(girl.m_objCollider_Body_1, 0f);
        Body_Colliders(girl.m_objCollider_Body_2, 0.2f);
        Mosquito_Generator generator = Get<Mosquito_Generator>();
        generator.m_objHandRange.AddComponent<CircleCollider2D>().radius = 0.5f;
        generator.m_objElectroRange.AddComponent<CircleCollider2D>().radius = 0.5f;
        generator.m_objElectroRange.transform.localScale = new Vector3(3, 3, 1);
        // The stage and rush bars sit in the game screen's stage bar.
        generator.m_barNormal.transform.parent = game.m_objStageBar.transform;
        generator.m_barRush.transform.parent = game.m_objStageBar.transform;

        // The main intro shows the girl beside the menu and the title balloon, then hands back to the game manager.
        GameManager manager = Get<GameManager>();
        Animator intro = manager.gameObject.AddComponent<Animator>();
        intro.keys.Add((0.5f, go =>
        {
            go.GetComponent<GameManager>().m_cCharacter.transform.position = new Vector3(1, 0, 0);
            go.GetComponent<GameManager>().m_cCharacter.gameObject.SetActive(true);
        }));
        intro.keys.Add((1.0f, go => go.GetComponent<GameManager>().m_objTitleBalloon.SetActive(true)));
        intro.keys.Add((1.5f, Call("Evt_MainAni_End")));
        Fade_Clip(game.m_aniStartEffect, typeof(GameStart_Ani), "Evt_End_StartEffect");
        Fade_Clip(game.m_aniRushEffect, typeof(RushTime_Ani), "Evt_End_RushEffect");
    }

    /// <summary>A clip key that calls the method on the components of the animated object, as an animation event does.</summary>
    static Action<GameObject> Call(string method) => go =>
    {
        foreach (Component c in go.m_lstComponents.ToArray()) Engine.Call(c, method);
    };

    void Fade_Clip(Animator animator, Type script, string end)
    {
        Fill(animator.gameObject.AddComponent(script));
        animator.keys.Add((0.0f, Call("Evt_ChangeAlpha_Up_Start")));
        animator.keys.Add((0.5f, Call("Evt_ChangeAlpha_Stop")));
        animator.keys.Add((1.0f, Call("Evt_ChangeAlpha_Down_Start")));
        animator.keys.Add((1.5f, Call("Evt_ChangeAlpha_Stop")));
        animator.keys.Add((1.6f, Call(end)));
    }

    void Body_Colliders(GameObject group, float x)
    {
        foreach (var (kind, y, radius) in s_arrBodyParts)
        {
            GameObject part = Child(group, kind.ToString());
            part.transform.position = new Vector3(x, y, 0);
            part.AddComponent<Part_Object>().m_PartKind = kind;
            part.AddComponent<CircleCollider2D>().radius = radius;
        }
    }

    static GameObject Child(GameObject parent, string name)
    {
        var go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go;
    }

    Component Add(Type type, string name, GameObject parent)
    {
        GameObject go = Child(parent, name);
        Component c = go.AddComponent(type);
        m_dicInstances[type] = c;
        return c;
    }

    /// <summary>Fills every empty public reference field of a script as the inspector had it.</summary>
    void Fill(Component owner)
    {
        foreach (FieldInfo f in owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            Type t = f.FieldType;
            if (t.IsValueType || t == typeof(string) || f.GetValue(owner) != null) continue;
            if (t.IsArray)
            {
                Array arr = Array.CreateInstance(t.GetElementType(), s_dicArrayLength[f.Name]);
                for (int i = 0; i < arr.Length; i++) arr.SetValue(Make(owner, t.GetElementType(), f.Name + "_" + (i + 1)), i);
                f.SetValue(owner, arr);
            }
            else f.SetValue(owner, Make(owner, t, f.Name));
        }
    }

    object Make(Component owner, Type t, string name)
    {
        if (m_dicInstances.TryGetValue(t, out Component shared)) return shared;
        if (t == typeof(Camera)) return name.Contains("GUI") ? m_GUICamera : m_MainCamera;
        if (typeof(Sprite).IsAssignableFrom(t) || typeof(Texture).IsAssignableFrom(t) || t == typeof(AudioClip))
        {
            var asset = (UnityEngine.Object)Activator.CreateInstance(t);
            asset.name = name;
            return asset;
        }
        // The mosquitoes share the game screen's point effect and health bar.
        GameGUI_Ctrl game = Get<GameGUI_Ctrl>();
        if (name == "m_objPointEffect_Ref") return game.m_objPointEffect;
        if (name == "m_barHealth_Ref") return game.m_objMosquitoHealth.GetComponent<UIProgressBar>();
        // A decoy's own template field is the decoy itself; a harvester's mother ship is the ship it sits in.
        Transform parent = owner.transform.parent;
        if (parent != null && parent.gameObject.GetComponent(t.Name) != null) return parent.gameObject.GetComponent(t.Name) is Mosquito_Ship_Ctrl ship ? ship : owner;

        GameObject go = Child(Panel(owner, name), name);
        Component made = t == typeof(GameObject) ? null : go.AddComponent(t);
        Template(owner, go, name, t);
        foreach (Component c in go.m_lstComponents.ToArray())
            if (c is MonoBehaviour && !c.GetType().Name.StartsWith("UI")) Fill(c);
        return made != null ? made : go;
    }

    static GameObject Panel(Component owner, string name)
    {
        if (!s_dicPanels.TryGetValue(name, out string panel))
        {
            if (name.StartsWith("m_LbHelp_")) panel = "m_objHelp_" + name[9];
            else if (name.StartsWith("m_btnGirl_") || name.StartsWith("m_objPurchase_") || name.StartsWith("m_objPresent_") || name.StartsWith("m_lbPoint_")) panel = "m_objSelectMenu";
            else if (owner is CustomGUI_Ctrl && name.StartsWith("m_btn")) panel = "m_objFaceBtns";
            else if (name == "m_Lb_BonusItem" || name.StartsWith("m_arrBonusItemTex_")) panel = "m_objBonusItem";
            else return owner.gameObject;
        }
        object value = owner.GetType().GetField(panel).GetValue(owner);
        return value is Component c ? c.gameObject : (GameObject)value;
    }

    /// <summary>What the cloned templates carry, and which start hidden.</summary>
    static void Template(Component owner, GameObject go, string name, Type t)
    {
        if (name == "m_ObjScroll_Item")
            go.AddComponent(owner is ShopGUI_Ctrl ? typeof(ShopScroll_Item) : typeof(CustomScroll_Item));
        else if (name == "m_ObjScroll_Grid") go.AddComponent<UIGrid>();
        else if (name == "m_ObjScroll_View") go.AddComponent<UIPanel>();
        else if (name == "m_objFaceModify") go.AddComponent<Animator>();
        else if (name.Contains("Effect") && t == typeof(GameObject) && name != "m_objStunEffect" && name != "m_objGatherEffect")
        {
            go.AddComponent<ParticleSystem>();
            go.AddComponent<Auto_EffectDestroyer>();
            go.SetActive(false);
        }
        else if (t.Name.StartsWith("Mosquito_") || t == typeof(Havestor_Ctrl) || t == typeof(Missile_Ctrl))
        {
            go.AddComponent<SpriteRenderer>();
            go.AddComponent<CircleCollider2D>().radius = 0.4f;
            go.SetActive(false);
        }
        else if (name == "m_objMissileTarget" || name == "m_objTarget") go.SetActive(false);
    }
}
