/*
 * Shows the best score on screen as a row of digit prefabs and records score milestones in
 * PlayerPrefs. Start loads the stored score if it beats the inspector value. After that, Update
 * destroys the digits built on the previous frame, rebuilds them from highscore, and flags each
 * threshold from 1000 to 200000 once it is reached. The reset buttons hide the main menu buttons
 * behind a confirm panel. Confirming writes zero to the saved score, marks a reset milestone and
 * shows a jingle object for two seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Highscore : MonoBehaviour
{
    public float highscore;
    public GameObject score;
    public GameObject InterfaceCommand;
    /// <summary>
    /// Indexed by digit, so number[d] must be the prefab for digit d, and ten entries are needed
    /// for every digit to be shown.
    /// </summary>
    public GameObject[] number;
    /// <summary>
    /// field[0] holds the ones place, field[1] the tens, and so on.
    /// </summary>
    public Transform[] field;
    /// <summary>
    /// Holds the digit objects now on screen, one per field, so clear can destroy them before the
    /// next redraw.
    /// </summary>
    private GameObject[] activeobj;

    public GameObject StartButton;
    public GameObject OptionsButton;
    public GameObject ExitButton;
    public GameObject JimButton;

    public GameObject Highscore_Reset;

    public GameObject Empty_Jingle_Reset;

    public bool Bool_Achievement_1000;
    public bool Bool_Achievement_5000;
    public bool Bool_Achievement_10000;
    public bool Bool_Achievement_25000;
    public bool Bool_Achievement_50000;
    public bool Bool_Achievement_100000;
    public bool Bool_Achievement_200000;
    public bool Bool_Achievement_Reset;


    void Start()
    {
        activeobj = new GameObject[field.Length];
        // GetFloat returns 0 for a missing key, so a stored score of zero or none leaves the
        // inspector value in place.
        if (PlayerPrefs.GetFloat("savedscore") > highscore)
        {
            highscore = PlayerPrefs.GetFloat("savedscore");
            setValue((int)highscore);
        }
        else
        {
            setValue((int)highscore);
        }
    }


    void Update()
    {
        // Clearing first keeps each frame's digits from piling up on top of the previous ones.
        clear();
        // The cast drops any fraction, so 999.9 shows as 999.
        setValue((int)highscore);

        // Each flag starts false unless set in the inspector, so a reached threshold is written to
        // PlayerPrefs once per session, not once per frame.
        if (highscore >= 1000 && Bool_Achievement_1000 == false)
        {
            Bool_Achievement_1000 = true;
            PlayerPrefs.SetFloat("achievement_1000", 1);
            PlayerPrefs.Save();
        }
        if (highscore >= 5000 && Bool_Achievement_5000 == false)
        {
            Bool_Achievement_5000 = true;
            PlayerPrefs.SetFloat("achievement_5000", 1);
            PlayerPrefs.Save();
        }
        if (highscore >= 10000 && Bool_Achievement_10000 == false)
        {
            Bool_Achievement_10000 = true;
            PlayerPrefs.SetFloat("achievement_10000", 1);
            PlayerPrefs.Save();
        }
        if (highscore >= 25000 && Bool_Achievement_25000 == false)
        {
            Bool_Achievement_25000 = true;
            PlayerPrefs.SetFloat("achievement_25000", 1);
            PlayerPrefs.Save();
        }
        if (highscore >= 50000 && Bool_Achievement_50000 == false)
        {
            Bool_Achievement_50000 = true;
            PlayerPrefs.SetFloat("achievement_50000", 1);
            PlayerPrefs.Save();
        }
        if (highscore >= 100000 && Bool_Achievement_100000 == false)
        {
            Bool_Achievement_100000 = true;
            PlayerPrefs.SetFloat("achievement_100000", 1);
            PlayerPrefs.Save();
        }
        if (highscore >= 200000 && Bool_Achievement_200000 == false)
        {
            Bool_Achievement_200000 = true;
            PlayerPrefs.SetFloat("achievement_200000", 1);
            PlayerPrefs.Save();
        }
    }

    public void HighscoreResetClick()
    {
        StartButton.SetActive(false);
        OptionsButton.SetActive(false);
        ExitButton.SetActive(false);
        JimButton.SetActive(false);
        Highscore_Reset.SetActive(true);
    }

    public void HighscoreResetYesClick()
    {
        // On the first reset, the first block sets Bool_Achievement_Reset, so the second block
        // also runs in the same call. Later resets run only the second block. Either way, the
        // saved score becomes 0 and is written out.
        if (Bool_Achievement_Reset == false)
        {
            clear();
            PlayerPrefs.SetFloat("savedscore", 0);
            highscore = PlayerPrefs.GetFloat("savedscore");
            setValue((int)highscore);

            Bool_Achievement_Reset = true;
            PlayerPrefs.SetFloat("achievement_0", 1);
            PlayerPrefs.Save();
        }
        if (Bool_Achievement_Reset == true)
        {
            clear();
            PlayerPrefs.SetFloat("savedscore", 0);
            highscore = PlayerPrefs.GetFloat("savedscore");
            setValue((int)highscore);
            PlayerPrefs.Save();
        }
        StartButton.SetActive(true);
        OptionsButton.SetActive(true);
        ExitButton.SetActive(true);
        JimButton.SetActive(true);
        Highscore_Reset.SetActive(false);

        // The jingle object stays on for two seconds, then Jingle_Reset turns it off.
        Empty_Jingle_Reset.SetActive(true);
        StartCoroutine(Jingle_Reset());
    }

    public void HighscoreResetNoClick()
    {
        StartButton.SetActive(true);
        OptionsButton.SetActive(true);
        ExitButton.SetActive(true);
        JimButton.SetActive(true);
        Highscore_Reset.SetActive(false);
    }

    void clear()
    {
        for (int i = 0; i < field.Length; i++)
        {
            Destroy(activeobj[i]);
        }
    }

    private void setValue(int highscore)
    {
        int place = 1;
        for (int i = 0; i < field.Length; i++)
        {
            // For 4027 over five fields, places 1, 10, 100, 1000 and 10000 give digits 7, 2, 0, 4
            // and 0. Digits beyond the last field are not shown.
            int digit = (highscore / place) % 10;
            Print(i, digit, i);
            place = place * 10;
        }
    }

    private void Print(int activeObj, int digit, int field)
    {
        // The clone is placed at the field's transform, takes the field's name and becomes its
        // child, so it follows the field.
        activeobj[activeObj] = Instantiate(number[digit], this.field[field].position, this.field[field].rotation);
        activeobj[activeObj].name = this.field[field].name;
        activeobj[activeObj].transform.parent = this.field[field];
    }

    IEnumerator Jingle_Reset()
    {
        yield return new WaitForSeconds(2f);
        Empty_Jingle_Reset.SetActive(false);
    }
}
