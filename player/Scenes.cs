/*
 * Builds each scene in code. Register tells the engine which builder makes which scene and numbers
 * the row layers. Each builder calls Begin, creates its objects with Make, adds components, sets
 * values and registers button handlers, and calls Bind last. Bind fills still-empty public
 * reference fields by looking names up in the table that Make keeps. Engine.LoadScene runs the
 * builder before it wakes the roots, so Awake already sees the bound fields. Program.Press uses
 * the buttons table filled here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the scenes that the scripts load, as Unity would load them from the scene files: objects,
/// hierarchy, active states, inspector values, references and the UI buttons' handlers.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Maps a button name to its object and handler. Press refuses a button whose object is not
    /// active in the hierarchy. Registering the same name again replaces the earlier entry.
    /// </summary>
    public static Dictionary<string, (GameObject button, Action click)> buttons = new Dictionary<string, (GameObject, Action)>();
    /// <summary>
    /// Only the first object made with a given name is kept here. Later objects with the same name,
    /// such as each target's "Body", are never bound by Bind.
    /// </summary>
    static Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
    /// <summary>
    /// Maps a field name to the object name Bind should look up. For example, a field named Camera
    /// binds to "Main Camera", and a field named score binds to "Score".
    /// </summary>
    static Dictionary<string, string> aliases = new Dictionary<string, string>
    {
        { "InterfaceCommand", "Interface_Up" },
        { "Camera", "Main Camera" },
        { "OuverturesPortes", "OuverturePortes" },
        { "PauseMenu", "PauseMenuImage" },
        { "MenuPause", "PauseSprite" },
        { "score", "Score" }
    };

    public static void Register()
    {
        Engine.scenes["Anim_Title"] = AnimTitle;
        Engine.scenes["Menu"] = Menu;
        Engine.scenes["End"] = End;
        // "ABCDE"[i] gives Rang_A = 8, Rang_B = 9, up to Rang_E = 12.
        for (int i = 0; i < 5; i++)
        {
            LayerMask.names["Rang_" + "ABCDE"[i]] = 8 + i;
        }
    }

    static void AnimTitle()
    {
        Begin();
        GameObject camera = Camera();
        // The title scene keeps the camera but turns off its cursor and audio components.
        camera.GetComponent<MouseCursor>().enabled = false;
        camera.GetComponent<AudioSource>().enabled = false;
        Make("MenuTitle");
        Make("Title").AddComponent<Title>();
        GameObject titleToMenu = Make("TitleToMenu");
        titleToMenu.AddComponent<TitleToMenu>();
        // The clip entry at 5 s sends LoadLevel to every component on TitleToMenu through
        // SendMessage.
        titleToMenu.AddComponent<Animator>().clip.Add((5f, o => o.SendMessage("LoadLevel")));
        GameObject steam = Make("SteamAchievements");
        steam.AddComponent<SteamAchievements>();
        steam.AddComponent<DontDestroy>();
        Bind();
    }

    static void Menu()
    {
        Begin();
        // Templates is inactive, so everything under it is inactive in the hierarchy. Find and
        // FindGameObjectsWithTag skip these objects, and they are not woken until they are copied.
        GameObject templates = Make("Templates", null, false);
        // The index is the digit: digits[3] is Number_3 with sprite "3". Highscore, Timer and
        // Score share this array.
        GameObject[] digits = Enumerable.Range(0, 10).Select(i => Picture(Make("Number_" + i, templates), i.ToString())).ToArray();
        foreach (string name in new[] { "Impact", "Nothing", "EmptyGun", "Empty_Wrong", "Blood_Splat_Rang_A", "Blood_Splat_Rang_B", "Blood_Splat_Rang_C", "Blood_Splat_Rang_D", "Blood_Splat_Rang_E", "ScoreCent", "ScoreDeuxCent", "ScoreTroisCent", "ScoreQuatreCent", "Pickedup_Grenade", "Pickedup_Health", "Pickedup_Time", "Pickedup_Multi" })
        {
            Picture(Make(name, templates), name);
        }
        Camera().AddComponent<PlayMusic>();

        GameObject menuStart = Make("MenuStart");
        menuStart.AddComponent<Animator>().enabled = false;
        // Button<T> adds the script to a new object and registers the handler bound to that same
        // instance.
        Button<Start>("StartButton", menuStart, c => c.StartClick);
        Options options = Button<Options>("OptionsButton", menuStart, c => c.OptionsClick);
        Button<QuitApp>("ExitButton", menuStart, c => c.Quit);
        Button<URLTwitter>("JimButton", menuStart, c => c.Open).Url = "https://twitter.com/";
        Highscore highscore = Button<Highscore>("Highscore", menuStart, c => c.HighscoreResetClick);
        highscore.number = digits;
        // The prefix plus 1 to 6 makes Highscore_Field_01 up to Highscore_Field_06.
        highscore.field = Fields("Highscore_Field_0", 6, highscore.gameObject);
        // The yes and no buttons are active themselves, but Press refuses them until this panel is
        // shown.
        GameObject reset = Make("Highscore_Reset", menuStart, false);
        Button("Highscore_Reset_Yes", reset, highscore.HighscoreResetYesClick);
        Button("Highscore_Reset_No", reset, highscore.HighscoreResetNoClick);
        Make("Empty_Jingle_Reset", menuStart, false);

        // Each submenu starts hidden, so its buttons can be pressed only after a handler shows the
        // menu.
        GameObject menuOptions = Make("MenuOptions", null, false);
        Controls controls = Button<Controls>("ControlsButton", menuOptions, c => c.ControlsClick);
        Sound sound = Button<Sound>("SoundButton", menuOptions, c => c.SoundClick);
        Tuto tuto = Button<Tuto>("TutoButton", menuOptions, c => c.TutoClick);
        Button("BackOptionsButton", menuOptions, options.BackOptionsClick);
        Button("BackControlsButton", Make("MenuControls", null, false), controls.BackControlsClick);
        GameObject menuSound = Make("MenuSound", null, false);
        SoundOptions soundOptions = menuSound.AddComponent<SoundOptions>();
        Button("Music_On_Button", menuSound, soundOptions.MusicOnClick);
        Button("Music_Off_Button", menuSound, soundOptions.MusicOffClick);
        Button("Sfx_On_Button", menuSound, soundOptions.SfxOnClick);
        Button("Sfx_Off_Button", menuSound, soundOptions.SfxOffClick);
        Button("BackSoundButton", menuSound, sound.BackSoundClick);
        Button("BackTutoButton", Make("MenuTuto", null, false), tuto.BackTutoClick);

        GameObject doors = Make("OuverturePortes");
        doors.AddComponent<Animator>().enabled = false;
        // The lambda looks up ShootAvailable only when the clip entry fires, so that component can
        // be added on the next line.
        doors.GetComponent<Animator>().clip.Add((2f, o => o.GetComponent<ShootAvailable>().enabled = true));
        doors.AddComponent<ShootAvailable>().enabled = false;

        GameObject hud = Make("Interface_Up");
        InterfaceCommand interfaceCommand = hud.AddComponent<InterfaceCommand>();
        interfaceCommand.enabled = false;
        // ToString("00") makes Balle_01 up to Balle_10.
        for (int i = 1; i <= 10; i++)
        {
            Make("Balle_" + i.ToString("00"), hud);
        }
        foreach (string name in new[] { "Grenade_UI_01", "Grenade_UI_02", "Grenade_UI_03", "Health_01", "Grenade_Button_ON", "Reload_Button_ON" })
        {
            Make(name, hud);
        }
        // These HUD parts start hidden. The ones just above start shown.
        foreach (string name in new[] { "Health_02", "Health_03", "Health_04", "Grenade_Button_OFF", "GrenadeAnim", "NoGrenade", "Reload_Button_OFF", "ReloadAnim", "BlancShootForeground", "AttackScreenForeground" })
        {
            Make(name, hud, false);
        }

        GameObject timerObject = Make("Timer", null, false);
        Timer timer = timerObject.AddComponent<Timer>();
        // The timer object starts inactive with chronoTime set to 60.
        timer.chronoTime = 60;
        timer.number = digits;
        // field[0] is the ones digit and field[1] the tens digit. Each sits under a holder object
        // named One or Tens.
        timer.field = new[] { Make("Timer_Field_One", Make("One", timerObject)).transform, Make("Timer_Field_Tens", Make("Tens", timerObject)).transform };
        GameObject scoreObject = Make("Score", null, false);
        Score score = scoreObject.AddComponent<Score>();
        score.number = digits;
        score.field = Fields("Score_Field_0", 6, scoreObject);

        GameObject corridor = Make("Corridor");
        corridor.AddComponent<Animator>();
        Make("Corridor_Background_01", corridor);
        for (int i = 2; i <= 6; i++)
        {
            // Only background 01 starts shown; 02 to 06 start hidden.
            Make("Corridor_Background_0" + i, corridor, false);
        }
        foreach (string name in new[] { "CorridorLight", "TimesUpGraph", "PressShoot", "Newhighscore", "ReloadBlanc", "ReloadNoir" })
        {
            Make(name, corridor, false);
        }
        // Registered while inactive, so Press answers "not shown" until something activates it.
        Button("TimesUpButton", corridor, timer.TimesUpClick, false);

        // Row 1 gets four monsters and then two items, six events in all. Rows 2 and 3 get four
        // monsters and one item each.
        RandomPick randomPick = Make("RandomPickEvent", null, false).AddComponent<RandomPick>();
        randomPick.Event_Rang_1 = Row(templates, 1, "Item_Grenade", "Item_Health");
        randomPick.Event_Rang_2 = Row(templates, 2, "Item_Time");
        randomPick.Event_Rang_3 = Row(templates, 3, "Item_Multi");

        // PauseSprite starts hidden. It carries the four scripts whose handlers the pause buttons
        // below call. The alias table binds fields named MenuPause to it and fields named
        // PauseMenu to PauseMenuImage.
        GameObject pause = Make("PauseSprite", null, false);
        PauseMenu pauseMenu = pause.AddComponent<PauseMenu>();
        PauseControls pauseControls = pause.AddComponent<PauseControls>();
        PauseMenuReload pauseMenuReload = pause.AddComponent<PauseMenuReload>();
        QuitApp quitApp = pause.AddComponent<QuitApp>();
        Make("PauseMenuImage", pause);
        Button("PauseMenuResume", pause, interfaceCommand.OnClickResume);
        Button("PauseMenuControls", pause, pauseControls.PauseControlsClick);
        Button("PauseMenuMenu", pause, pauseMenu.PauseMenuClick);
        Button("PauseMenuExit", pause, pauseMenu.PauseMenuExitClick);
        Make("PauseControlsImage", pause, false);
        Button("PauseControlsBack", pause, pauseControls.PauseControlsBackClick, false);
        Make("PauseYesNoMenu", pause, false);
        Button("PauseYesMenu", pause, pauseMenuReload.PauseMenuYesClick, false);
        Button("PauseNoMenu", pause, pauseMenu.PauseMenuNoClick, false);
        Make("PauseYesNoMenuExit", pause, false);
        Button("PauseYesMenuExit", pause, quitApp.Quit, false);
        Button("PauseNoMenuExit", pause, quitApp.PauseExitNoClick, false);
        Make("PauseReloadBlanc", null, false);
        Make("PauseReloadNoir", null, false);

        GameObject gameOver = Make("GameOver", null, false);
        // AddComponent runs before Button registers the name, so the handler belongs to the
        // RestartGameOver on GameOver itself.
        Button("GameOverButton", gameOver, gameOver.AddComponent<RestartGameOver>().GameOverClick, false);
        Make("GameOver_Blood", null, false);
        Make("DeleteScore").AddComponent<DeleteScore>();
        Bind();
    }

    static void End()
    {
        Begin();
        Camera();
        GameObject end = Make("EndToMenu");
        EndToMenu endToMenu = end.AddComponent<EndToMenu>();
        Make("ReloadBlanc", end, false);
        Make("ReloadNoir", end, false);
        Button("EndButton", end, endToMenu.LoadLevel);
        Bind();
    }

    /// <summary>
    /// Only the lookup tables are emptied; Engine.LoadScene has already destroyed the old roots
    /// that were not kept.
    /// </summary>
    static void Begin()
    {
        buttons.Clear();
        named.Clear();
    }

    /// <summary>
    /// The new object starts as a root; setting its parent moves it out of Engine.roots. It is
    /// turned off before any Wake runs, so Awake does not reach an inactive object until it is
    /// activated.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject o = new GameObject(name);
        if (parent != null)
        {
            o.transform.parent = parent.transform;
        }
        if (!active)
        {
            o.SetActive(false);
        }
        named.TryAdd(name, o);
        return o;
    }

    static GameObject Camera()
    {
        // The MainCamera tag and the Camera component are added for each scene that calls this.
        GameObject camera = Make("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<MouseCursor>().cursorTexture = new Texture2D(64, 64);
        camera.AddComponent<AudioSource>();
        return camera;
    }

    static GameObject Picture(GameObject o, string sprite)
    {
        // The sprite is only a name. show prints it in brackets.
        o.AddComponent<SpriteRenderer>().sprite = new Sprite { name = sprite };
        return o;
    }

    static Transform[] Fields(string prefix, int count, GameObject parent)
    {
        // Range starts at 1, so count 6 gives suffixes 1 to 6, ordered in the returned array.
        return Enumerable.Range(1, count).Select(i => Make(prefix + i, parent).transform).ToArray();
    }

    static T Button<T>(string name, GameObject parent, Func<T, Action> click) where T : Component, new()
    {
        T component = Make(name, parent).AddComponent<T>();
        // click(component) runs now, so the stored handler is bound to this instance.
        buttons[name] = (component.gameObject, click(component));
        return component;
    }

    static void Button(string name, GameObject parent, Action click, bool active = true)
    {
        // The non-generic form takes a handler already bound to some other script and can create
        // the object hidden.
        buttons[name] = (Make(name, parent, active), click);
    }

    /// <summary>
    /// A row's events: a monster of each colour, whose Attack shows after 5 s plus one per hit it
    /// takes to kill, then the row's items. Each target's Body sits at screen point 320, 120 × row.
    /// </summary>
    static GameObject[] Row(GameObject templates, int row, params string[] items)
    {
        List<GameObject> events = new List<GameObject>();
        // Monster names come out as Monster_01_Bleu up to Monster_03_Rouge.
        string[] colours = { "Bleu", "Vert", "Orange", "Rouge" };
        for (int i = 0; i < colours.Length; i++)
        {
            GameObject monster = Target(templates, "Monster_0" + row + "_" + colours[i], "Monster", row);
            // The monster root carries GrenadeTag, while its Body carries the tag "Monster".
            monster.tag = "GrenadeTag";
            Make("Attack", monster, false).tag = "Attack";
            // With i from 0, the Attack child is shown at 6 s for Bleu, 7 s for Vert, 8 s for
            // Orange and 9 s for Rouge. First throws if no object in the tree is named Attack.
            monster.AddComponent<Animator>().clip.Add((6f + i, o => Engine.Tree(o).First(c => c.name == "Attack").SetActive(true)));
            events.Add(monster);
        }
        foreach (string item in items)
        {
            // The tag drops underscores, so "Item_Grenade" becomes "ItemGrenadeTag".
            events.Add(Target(templates, item, item.Replace("_", "") + "Tag", row));
        }
        return events.ToArray();
    }

    static GameObject Target(GameObject templates, string name, string tag, int row)
    {
        // Each target is a template under the inactive Templates object.
        GameObject root = Make(name, templates);
        root.AddComponent<HealthMonster>();
        GameObject body = Picture(Make("Body", root), name);
        body.tag = tag;
        // "ABC"[row - 1] maps row 1 to Rang_A (layer 8) and row 3 to Rang_C (layer 10). Row 4 or
        // more throws IndexOutOfRangeException.
        body.layer = LayerMask.NameToLayer("Rang_" + "ABC"[row - 1]);
        // For example, row 2 puts the body at (320, 240). The parents sit at the origin, so this
        // is also the local position.
        body.transform.position = new Vector3(320, 120 * row, 0);
        body.AddComponent<StartColor>();
        body.AddComponent<BoxCollider2D>().size = new Vector2(100, 100);
        return root;
    }

    /// <summary>
    /// Sets each reference field that the scene left empty to the object of the field's name, or
    /// to that object's component of the field's type.
    /// </summary>
    static void Bind()
    {
        // Every object is visited, including inactive ones and ones kept from an earlier scene.
        // Kept scripts' empty fields can therefore be bound to the new scene's objects.
        foreach (MonoBehaviour script in Engine.All().SelectMany(o => o.GetComponents<MonoBehaviour>()))
        {
            foreach (FieldInfo field in script.GetType().GetFields())
            {
                // Only public fields are seen. A field counts as a reference if it holds a
                // GameObject or any Component type.
                bool reference = field.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(field.FieldType);
                // GetValue returns object, so this null check compares references. A field holding
                // a destroyed object counts as set and is left alone.
                if (!reference || field.GetValue(script) != null || !named.TryGetValue(aliases.GetValueOrDefault(field.Name, field.Name), out GameObject target))
                {
                    continue;
                }
                // A component field gets the first component on the target that fits its type, or
                // null if none fits.
                object value = field.FieldType == typeof(GameObject) ? target : target.GetComponents<Component>().FirstOrDefault(field.FieldType.IsInstanceOfType);
                field.SetValue(script, value);
            }
        }
    }
}
