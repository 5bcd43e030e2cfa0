using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the program as a user does, with typed commands, and reads what its scenes show.
/// </summary>
public abstract class Game
{
    protected StringWriter output = new StringWriter();
    protected StringWriter errors = new StringWriter();

    protected Game()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.Save();
    }

    protected static void Saved(string key, float value)
    {
        PlayerPrefs.SetFloat(key, value);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Starts the program at the scene with the commands as its standard input.
    /// </summary>
    protected void Play(string scene, params string[] commands)
    {
        Console.SetIn(new StringReader(string.Join("\n", commands)));
        Capture(() => Program.Main(new[] { scene }));
    }

    protected void Then(params string[] commands)
    {
        Capture(() => Array.ForEach(commands, Program.Command));
    }

    void Capture(Action run)
    {
        TextWriter standardOutput = Console.Out;
        TextWriter standardError = Console.Error;
        Console.SetOut(output);
        Console.SetError(errors);
        try
        {
            run();
        }
        finally
        {
            Console.SetOut(standardOutput);
            Console.SetError(standardError);
        }
    }

    /// <summary>
    /// Starts a round, trying seeds until the wanted event is the first of its row.
    /// </summary>
    protected void StartRound(string first = null)
    {
        for (int seed = 0; ; seed++)
        {
            UnityEngine.Random.InitState(seed);
            Play("Menu", "press StartButton", "wait 2.5");
            if (first == null || Find(first + "(Clone)") != null)
            {
                return;
            }
        }
    }

    protected void Shoot(int row, int times = 1)
    {
        Then("mouse 320 " + 120 * row);
        for (int i = 0; i < times; i++)
        {
            Then("click", "wait 0.2");
        }
    }

    protected static GameObject Find(string name)
    {
        return Engine.All().OrderBy(o => !o.activeInHierarchy).FirstOrDefault(o => o.name == name);
    }

    protected static bool Shown(string name)
    {
        GameObject found = Find(name);
        return found != null && found.activeInHierarchy;
    }

    protected static T Get<T>(string name)
    {
        return Find(name).GetComponent<T>();
    }

    protected static InterfaceCommand Hud
    {
        get { return Get<InterfaceCommand>("Interface_Up"); }
    }

    /// <summary>
    /// The digits that the fields show, highest field first, as the player's sprites name them.
    /// </summary>
    protected static string Digits(string fieldPrefix, int count)
    {
        return string.Concat(Enumerable.Range(1, count).Reverse().Select(i => Sprite(fieldPrefix + i)));
    }

    protected static string TimerDigits()
    {
        return Sprite("Timer_Field_Tens") + Sprite("Timer_Field_One");
    }

    static string Sprite(string field)
    {
        return Find(field).transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name;
    }

    protected static string[] Balles()
    {
        return Enumerable.Range(1, 10).Select(i => "Balle_" + i.ToString("00")).Where(Shown).ToArray();
    }
}
