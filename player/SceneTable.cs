/*
 * Fills Engine.Scenes with one builder for each scene name, and Player must call it before the
 * first Load. Most builders make one object, named after the scene, that holds the page script; a
 * few also add uGUI buttons, canvases and a note Text wired to the page's methods. Add gives every
 * unset public GUIStyle field a placeholder named after the field, so the recorded OnGUI controls
 * show readable style names.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Does the scenes' part: one builder for each scene name that the scripts load, creating the
/// objects and components that the scene would hold.
/// </summary>
public static class SceneTable
{
    public static void Register()
    {
        Engine.Scenes["Mainmenu"] = () =>
        {
            GameObject o = new GameObject("Mainmenu");
            Add<mainmenu>(o);
            Add<creatFile>(o);
        };
        Engine.Scenes["ReportPage"] = () =>
        {
            GameObject o = new GameObject("ReportPage");
            Add<reportPage>(o);
            Add<Screenshot>(o);
        };
        Scene<menu>("Menu");
        Scene<inputName>("InputName");
        Scene<T1_1>("T1_1");
        Scene<T1_2>("T1_2");
        Scene<T1_3>("T1_3");
        Scene<T1_4>("T1_4");
        Scene<T1_5>("T1_5");
        Scene<T1_6>("T1_6");
        Scene<T2_1>("T2_1");
        Scene<T2_2>("T2_2");
        Scene<T2_3>("T2_3");
        Scene<T2_4>("T2_4");
        Scene<T3_1>("T3_1");
        Scene<T3_1_1>("T3_1_1");
        Scene<T3_1_2>("T3_1_2");
        Scene<T3_2>("T3_2");
        Scene<T3_2_1>("T3_2_1");
        Scene<T3_3>("T3_3");
        Scene<T3_4>("T3_4");
        Scene<T3_5>("T3_5");
        Scene<T3_6>("T3_6");
        Scene<T3_7>("T3_7");

        // The detailed grip grid: uGUI buttons, where btn_1[i] and btn_2[i] are the unselected
        // and selected looks of cell i+1.
        Engine.Scenes["T3_3_2"] = () =>
        {
            T3_3_2 page = Add<T3_3_2>(new GameObject("T3_3_2"));
            // The 136 buttons are split in halves: i = 0 pairs Button_1 with Button_69 and i = 67
            // pairs Button_68 with Button_136, so both arrays need at least 68 slots.
            for (int i = 1; i <= 136; i++)
            {
                Add<Button>(new GameObject("Button_" + i));
            }
            for (int i = 0; i < 68; i++)
            {
                page.btn_1[i] = GameObject.Find("Button_" + (i + 1));
                page.btn_2[i] = GameObject.Find("Button_" + (i + 69));
            }
            UiButton("Back", page.OnPrePage);
            UiButton("Home", page.OnGOMenu);
            UiButton("Next", page.OnNext);
            Add<canvasControl>(Canvas(1440, 1080).gameObject);
        };

        // The two range-of-motion reference pages.
        Engine.Scenes["T3_4_1"] = () =>
        {
            T3_4_2 page = Add<T3_4_2>(new GameObject("T3_4_2"));
            // note is assigned inside the builder, before any Start runs at the next frame;
            // T3_7_1's Start writes note.text.
            page.note = ReferencePage(page.OnPrePage, page.OnGOMenu);
        };
        Engine.Scenes["T3_7_1"] = () =>
        {
            T3_7_1 page = Add<T3_7_1>(new GameObject("T3_7_1"));
            page.note = ReferencePage(page.OnPrePage, page.OnGOMenu);
        };
    }

    static void Scene<T>(string name) where T : Component, new()
    {
        Engine.Scenes[name] = () => Add<T>(new GameObject(name));
    }

    /// <summary>
    /// Adds the component; public styles that the scene leaves unset get blank placeholders named
    /// after the field, such as "Stxt" or "confence[2]".
    /// </summary>
    static T Add<T>(GameObject o) where T : Component, new()
    {
        // AddComponent has already sent Awake, so Awake sees the fields before the placeholders
        // below are set.
        T c = o.AddComponent<T>();
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null)
            {
                f.SetValue(c, new GUIStyle(f.Name));
            }
            else if (f.GetValue(c) is GUIStyle[] styles)
            {
                // Only null entries are filled and a null array is left alone; T3_6's two-slot
                // cBtn gets "cBtn[0]" and "cBtn[1]".
                for (int i = 0; i < styles.Length; i++)
                {
                    styles[i] = styles[i] ?? new GUIStyle(f.Name + "[" + i + "]");
                }
            }
        }
        return c;
    }

    static void UiButton(string name, UnityAction onClick)
    {
        // Player's press command finds these objects by name and invokes this listener.
        Add<Button>(new GameObject(name)).onClick.AddListener(onClick);
    }

    static CanvasScaler Canvas(float width, float height)
    {
        CanvasScaler scaler = Add<CanvasScaler>(new GameObject("Canvas"));
        scaler.referenceResolution = new Vector2(width, height);
        return scaler;
    }

    static Text ReferencePage(UnityAction back, UnityAction home)
    {
        UiButton("Back", back);
        UiButton("Home", home);
        // The reference pages lay out against 1920x1080, while the grip grid's canvas uses
        // 1440x1080.
        Add<plane>(new GameObject("plane")).canvasScaler = Canvas(1920, 1080);
        return Add<Text>(new GameObject("note"));
    }
}
