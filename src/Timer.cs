/*
 * This counts a float down by frame time and redraws it as digit prefabs spawned under the field
 * transforms. It also swaps between six corridor backgrounds at each ten-second mark. When the
 * count reaches zero, it clamps to zero, disables the random event object, sets TimesUpBool on
 * InterfaceCommand, saves a higher score under "savedscore" and starts the TimesUp sequence.
 * TimesUpClick then starts the fade that loads the End scene. activeobj holds the digits spawned
 * in one frame so that clear can destroy them before setValue spawns the next set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Timer : MonoBehaviour
{
    public float chronoTime;
    public bool timerStarted;

    public GameObject[] number;
    public Transform[] field;
    GameObject[] activeobj;

    public GameObject One;
    public GameObject Tens;

    public GameObject TimesUpGraph;
    public GameObject CorridorLight;
    public GameObject ReloadBlanc;
    public GameObject ReloadNoir;

    public GameObject RandomPickEvent;

    public GameObject InterfaceCommand;
    public GameObject Score;
    public GameObject Newhighscore;

    public GameObject TimesUpButton;
    public GameObject PressShoot;

    public GameObject OuverturesPortes;
    public GameObject Corridor_Background_01;
    public GameObject Corridor_Background_02;
    public GameObject Corridor_Background_03;
    public GameObject Corridor_Background_04;
    public GameObject Corridor_Background_05;
    public GameObject Corridor_Background_06;

    private void Start ()
    {
        timerStarted = true;
        // Sized to match field so that activeobj[i] pairs with field[i]. Start must run before
        // clear reads it.
        activeobj = new GameObject[field.Length];
        setValue ((int)chronoTime);
    }

    private void Update ()
    {
        chronoTime -= Time.deltaTime;
        if (chronoTime <= 0)
        {
            timerStarted = false;
            chronoTime = 0;

            RandomPickEvent.SetActive(false);

            InterfaceCommand.GetComponent<InterfaceCommand>().TimesUpBool = true;

            StartCoroutine(TimesUp());

            // PlayerPrefs.GetFloat returns 0 when no score was saved, so any positive score counts
            // as a new high score on the first run.
            if (Score.GetComponent<Score>().score > PlayerPrefs.GetFloat("savedscore"))
            {
                Newhighscore.SetActive(true);
                PlayerPrefs.SetFloat("savedscore", Score.GetComponent<Score>().score);
                PlayerPrefs.Save();
            }

        }

        // The digits are destroyed and respawned every frame, even when the integer value has not
        // changed.
        clear();
        setValue((int)chronoTime);

        // These checks run in order and later matches override earlier ones, so the lowest
        // threshold reached wins. Example: at 35, the 60, 50 and 40 blocks all run and
        // Corridor_Background_03 ends active. Above 60 none of them run, and the backgrounds keep
        // their scene state.
        if (chronoTime <= 60)
        {
            Corridor_Background_01.SetActive(true);
            Corridor_Background_02.SetActive(false);
            Corridor_Background_03.SetActive(false);
            Corridor_Background_04.SetActive(false);
            Corridor_Background_05.SetActive(false);
            Corridor_Background_06.SetActive(false);
        }
        if (chronoTime <= 50)
        {
            Corridor_Background_01.SetActive(false);
            Corridor_Background_02.SetActive(true);
            Corridor_Background_03.SetActive(false);
            Corridor_Background_04.SetActive(false);
            Corridor_Background_05.SetActive(false);
            Corridor_Background_06.SetActive(false);
        }
        if (chronoTime <= 40)
        {
            Corridor_Background_01.SetActive(false);
            Corridor_Background_02.SetActive(false);
            Corridor_Background_03.SetActive(true);
            Corridor_Background_04.SetActive(false);
            Corridor_Background_05.SetActive(false);
            Corridor_Background_06.SetActive(false);
        }
        if (chronoTime <= 30)
        {
            Corridor_Background_01.SetActive(false);
            Corridor_Background_02.SetActive(false);
            Corridor_Background_03.SetActive(false);
            Corridor_Background_04.SetActive(true);
            Corridor_Background_05.SetActive(false);
            Corridor_Background_06.SetActive(false);
        }
        if (chronoTime <= 20)
        {
            Corridor_Background_01.SetActive(false);
            Corridor_Background_02.SetActive(false);
            Corridor_Background_03.SetActive(false);
            Corridor_Background_04.SetActive(false);
            Corridor_Background_05.SetActive(true);
            Corridor_Background_06.SetActive(false);
        }
        if (chronoTime <= 10)
        {
            Corridor_Background_01.SetActive(false);
            Corridor_Background_02.SetActive(false);
            Corridor_Background_03.SetActive(false);
            Corridor_Background_04.SetActive(false);
            Corridor_Background_05.SetActive(false);
            Corridor_Background_06.SetActive(true);
        }
    }

    void clear ()
    {
        for (int i = 0; i < field.Length; i++)
        {
            Destroy(activeobj[i]);
        }
    }

    /// <summary>
    /// Writes the least significant digit first, so field[0] gets the ones and field[1] the tens.
    /// Example: 47 gives 47 / 1 % 10 = 7, then 47 / 10 % 10 = 4. Digits beyond field.Length are
    /// dropped, and number needs ten entries indexed 0 to 9.
    /// </summary>
    void setValue(int chronoTime)
    {
        int place = 1;
        for (int i = 0; i < field.Length; i++)
        {
            int digit = chronoTime / place % 10;
            Print(i, digit, i);
            place = place * 10;
        }
    }

    /// <summary>
    /// The same index is passed for activeObj and field, so each spawned digit is stored, named
    /// after and parented to its own field slot.
    /// </summary>
    void Print(int activeObj, int digit, int field)
    {
        activeobj[activeObj] = Instantiate(number[digit], this.field[field].position, this.field[field].rotation);
        activeobj[activeObj].name = this.field[field].name;
        activeobj[activeObj].transform.parent = this.field[field];
    }

    public void TimesUpClick()
    {
        StartCoroutine(TimesUpToEnd());
    }

    /// <summary>
    /// Disables the player input components first. After one second it hides the One and Tens digit
    /// holders and lights the corridor, and two seconds later it shows the end graphic and buttons.
    /// </summary>
    IEnumerator TimesUp()
    {
        Cursor.visible = false;

        InterfaceCommand.GetComponent<InterfaceCommand>().enabled = false;
        OuverturesPortes.GetComponent<ShootAvailable>().enabled = false;

        yield return new WaitForSeconds(1f);

        One.SetActive(false);
        Tens.SetActive(false);

        CorridorLight.SetActive(true);
        yield return new WaitForSeconds(2f);

        TimesUpGraph.SetActive(true);
        TimesUpButton.SetActive(true);
        PressShoot.SetActive(true);
    }

    /// <summary>
    /// Shows a white flash for 0.35 seconds, then black for 0.5 seconds, and loads the End scene
    /// 1.85 seconds after the click.
    /// </summary>
    IEnumerator TimesUpToEnd()
    {
        yield return new WaitForSeconds(1f);

        ReloadBlanc.SetActive(true);
        yield return new WaitForSeconds(0.35f);

        ReloadBlanc.SetActive(false);
        ReloadNoir.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        
        SceneManager.LoadScene("End");
    }
}
