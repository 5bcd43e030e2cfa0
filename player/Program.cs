/*
 * Runs the game without a window. Start resets the engine, registers the scene builders and loads
 * the first scene; Main then passes each line read from standard input to Command until input ends
 * or the game quits, and saves the preferences at the end. Command turns a line into input state
 * and frames: it fills the Input sets and runs Frame, which clears them again, so a key, button or
 * mouse press lasts at most one frame. press calls a registered button's handler directly between
 * frames, and show prints the active hierarchy or one object's number and boolean fields.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does what Unity does for the built game: loads the first scene, runs 60 frames per game second
/// and turns typed commands, one a line, into input and UI clicks.
/// </summary>
public static class Program
{
    /// <summary>
    /// One frame is 1/60 s of game time. For example, "wait 1.5" runs Math.Round(1.5 * 60) = 90
    /// frames.
    /// </summary>
    const float FrameTime = 1f / 60;

    public static void Main(string[] args)
    {
        // With no argument the title scene is loaded. An unknown name only prints LoadScene's
        // error, and since Reset has cleared the roots, no objects exist.
        Start(args.Length > 0 ? args[0] : "Anim_Title");
        string line;
        // The quit flag is tested first, so no further line is read once Application.Quit has run.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Command(line);
        }
        // Runs on both ways out of the loop and writes every preference that was loaded or set.
        PlayerPrefs.Save();
    }

    public static void Start(string scene)
    {
        // Reset has to come before Register because Reset empties Engine.scenes; in the other
        // order no scene could be loaded.
        Engine.Reset();
        Scenes.Register();
        Engine.LoadScene(scene);
    }

    public static void Command(string line)
    {
        // Repeated spaces give no empty words. A blank line gives an empty array, so
        // FirstOrDefault returns null and nothing happens. rest rejoins the arguments with single
        // spaces, so "key left shift" presses "left shift".
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string rest = string.Join(" ", words.Skip(1));
        try
        {
            switch (words.FirstOrDefault())
            {
                case null:
                    break;
                case "wait":
                    // A zero or negative time runs no frames. The loop also stops early if a frame
                    // quits the game.
                    for (int i = (int)Math.Round(Number(words[1]) * 60); i > 0 && !Engine.quit; i--)
                    {
                        Frame();
                    }
                    break;
                case "mouse":
                    // The position stays set across frames, because Input.Clear leaves
                    // mousePosition alone.
                    Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
                    break;
                case "click":
                case "rclick":
                    // A click takes two frames: the button goes down in the first and up in the
                    // second.
                    string mouse = words[0] == "click" ? "mouse0" : "mouse1";
                    Input.down.Add(mouse);
                    Frame();
                    Input.up.Add(mouse);
                    Frame();
                    break;
                case "key":
                    Input.down.Add(rest);
                    Frame();
                    break;
                case "button":
                    Input.buttons.Add(rest);
                    Frame();
                    break;
                case "press":
                    Press(rest);
                    break;
                case "show":
                    Show(rest);
                    break;
                default:
                    Console.WriteLine("Unknown command: " + words[0]);
                    break;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
        {
            // Reached when an argument is missing, as in a bare "wait", or is not a number in
            // invariant format. Any other exception is not caught here.
            Console.WriteLine("Bad arguments: " + line);
        }
    }

    static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    static void Frame()
    {
        // Input is cleared even after the game has quit, so input meant for one frame never
        // carries over.
        if (!Engine.quit)
        {
            Engine.Frame(FrameTime);
        }
        Input.Clear();
    }

    /// <summary>
    /// The handler runs at once and no frame is run, so anything that waits on Update shows only
    /// after the next frame. An exception from the handler is reported and the command loop keeps
    /// going.
    /// </summary>
    static void Press(string name)
    {
        if (!Scenes.buttons.TryGetValue(name, out var button))
        {
            Console.WriteLine("No button named " + name);
        }
        else if (!button.button.activeInHierarchy)
        {
            Console.WriteLine(name + " is not shown");
        }
        else
        {
            try
            {
                button.click();
            }
            catch (Exception e)
            {
                Engine.Report(e);
            }
        }
    }

    /// <summary>
    /// With no name, prints every active root's tree. Otherwise OrderBy(!activeInHierarchy) puts
    /// active objects first (false sorts before true), so an active object wins over a hidden one
    /// of the same name. Fields are listed even for a hidden object.
    /// </summary>
    static void Show(string name)
    {
        if (name == "")
        {
            foreach (GameObject root in Engine.roots.Where(r => r.activeSelf).ToList())
            {
                Print(root, 0);
            }
            return;
        }
        GameObject target = Engine.All().OrderBy(o => !o.activeInHierarchy).FirstOrDefault(o => o.name == name);
        if (target == null)
        {
            Console.WriteLine("No object named " + name);
            return;
        }
        if (target.activeInHierarchy)
        {
            Print(target, 0);
        }
        else
        {
            Console.WriteLine(name + " is not shown");
        }
        foreach (Component component in target.GetComponents<Component>())
        {
            foreach (FieldInfo field in component.GetType().GetFields().Where(f => f.FieldType == typeof(float) || f.FieldType == typeof(int) || f.FieldType == typeof(bool)))
            {
                Console.WriteLine(component.GetType().Name + "." + field.Name + " = " + Convert.ToString(field.GetValue(component), CultureInfo.InvariantCulture));
            }
        }
    }

    /// <summary>
    /// Indents two spaces per level and adds the sprite name in brackets. A child whose own active
    /// flag is off is skipped together with its whole subtree.
    /// </summary>
    static void Print(GameObject o, int depth)
    {
        SpriteRenderer picture = o.GetComponent<SpriteRenderer>();
        Console.WriteLine(new string(' ', depth * 2) + o.name + (picture != null && picture.sprite != null ? " [" + picture.sprite.name + "]" : ""));
        for (int i = 0; i < o.transform.childCount; i++)
        {
            if (o.transform.GetChild(i).gameObject.activeSelf)
            {
                Print(o.transform.GetChild(i).gameObject, depth + 1);
            }
        }
    }
}
