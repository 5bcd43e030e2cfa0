/*
 * Applies the result of hitting a spawned monster or pickup. Each frame, Update checks its
 * counters, the object's name and the shared Timer and InterfaceCommand state, then starts a
 * coroutine that waits briefly, applies the effect and hides the object. Effects reach the shared
 * Score, Timer and InterfaceCommand: points by monster colour, a doubled score, extra seconds, a
 * refilled grenade icon or a lowered HealthPlayer. Each pickup's Shoot_*_Bool flag stops its
 * coroutine from being started again on later frames while one is waiting, and the coroutine
 * clears the flag after hiding the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HealthMonster : MonoBehaviour
{
    public InterfaceCommand InterfaceCommand;

    /// <summary>
    /// Compared with 1 to 4 in Update, and the value that counts depends on the colour in the
    /// object's name.
    /// </summary>
    public float HealthMonsterCount;
    /// <summary>
    /// When this equals 3, the object is hidden after half a second and no points are added.
    /// </summary>
    public float GrenadeMonsterCount;

    /// <summary>
    /// Each pickup counter triggers its effect when it equals 1, and the bool beside it marks an
    /// effect already under way.
    /// </summary>
    public float HealthItemGrenadeCount;
    public bool Shoot_Grenade_Bool;
    public float HealthItemHealthCount;
    public bool Shoot_Health_Bool;
    public float HealthItemTimeCount;
    public bool Shoot_Time_Bool;
    public float HealthItemMultiCount;
    public bool Shoot_Multi_Bool;

    public Score Score;
    public Timer Timer;

    void Update()
    {
        // Once the countdown is at or below zero, every object carrying this script hides itself.
        if (Timer.chronoTime <= 0)
        {
            StartCoroutine(WaitForDeactivate());
        }

        // Only instantiated copies match, because Unity appends "(Clone)" to their names. Blue
        // monsters give 100 points at count 1, green 200 at 2, orange 300 at 3 and red 400 at 4.
        if (HealthMonsterCount == 1 && gameObject.name == "Monster_01_Bleu(Clone)")
        {
            StartCoroutine(WaitFor100Score());
        }
        if (HealthMonsterCount == 1 && gameObject.name == "Monster_02_Bleu(Clone)")
        {
            StartCoroutine(WaitFor100Score());
        }
        if (HealthMonsterCount == 1 && gameObject.name == "Monster_03_Bleu(Clone)")
        {
            StartCoroutine(WaitFor100Score());
        }

        if (HealthMonsterCount == 2 && gameObject.name == "Monster_01_Vert(Clone)")
        {
            StartCoroutine(WaitFor200Score());
        }
        if (HealthMonsterCount == 2 && gameObject.name == "Monster_02_Vert(Clone)")
        {
            StartCoroutine(WaitFor200Score());
        }
        if (HealthMonsterCount == 2 && gameObject.name == "Monster_03_Vert(Clone)")
        {
            StartCoroutine(WaitFor200Score());
        }

        if (HealthMonsterCount == 3 && gameObject.name == "Monster_01_Orange(Clone)")
        {
            StartCoroutine(WaitFor300Score());
        }
        if (HealthMonsterCount == 3 && gameObject.name == "Monster_02_Orange(Clone)")
        {
            StartCoroutine(WaitFor300Score());
        }
        if (HealthMonsterCount == 3 && gameObject.name == "Monster_03_Orange(Clone)")
        {
            StartCoroutine(WaitFor300Score());
        }

        if (HealthMonsterCount == 4 && gameObject.name == "Monster_01_Rouge(Clone)")
        {
            StartCoroutine(WaitFor400Score());
        }
        if (HealthMonsterCount == 4 && gameObject.name == "Monster_02_Rouge(Clone)")
        {
            StartCoroutine(WaitFor400Score());
        }
        if (HealthMonsterCount == 4 && gameObject.name == "Monster_03_Rouge(Clone)")
        {
            StartCoroutine(WaitFor400Score());
        }

        if (GrenadeMonsterCount == 3)
        {
            StartCoroutine(WaitForGrenade());
        }





        // The four grenade checks choose an icon in the order 03, 02, 01 from which icons are
        // active. Setting the flag in the first matching branch keeps the later branches from also
        // firing this frame. With icon 03 already active, the pickup only disappears.
        if (HealthItemGrenadeCount == 1 && InterfaceCommand.Grenade_UI_03.activeSelf == true && Shoot_Grenade_Bool == false)
        {
            Shoot_Grenade_Bool = true;
            StartCoroutine(WaitForItemGrenade());
        }
        // Example: icons 01 and 02 are active and 03 is not, so this branch turns icon 03 back on.
        if (HealthItemGrenadeCount == 1 && InterfaceCommand.Grenade_UI_03.activeSelf == false && InterfaceCommand.Grenade_UI_02.activeSelf == true && Shoot_Grenade_Bool == false)
        {
            Shoot_Grenade_Bool = true;
            StartCoroutine(WaitForItemGrenade_03());
        }
        if (HealthItemGrenadeCount == 1 && InterfaceCommand.Grenade_UI_02.activeSelf == false && InterfaceCommand.Grenade_UI_01.activeSelf == true && Shoot_Grenade_Bool == false)
        {
            Shoot_Grenade_Bool = true;
            StartCoroutine(WaitForItemGrenade_02());
        }
        if (HealthItemGrenadeCount == 1 && InterfaceCommand.Grenade_UI_01.activeSelf == false && Shoot_Grenade_Bool == false)
        {
            Shoot_Grenade_Bool = true;
            StartCoroutine(WaitForItemGrenade_01());
        }

        // At zero HealthPlayer the pickup only disappears, and above zero it lowers HealthPlayer
        // by one. A negative value matches neither branch.
        if (HealthItemHealthCount == 1 && InterfaceCommand.HealthPlayer == 0 && Shoot_Health_Bool == false)
        {
            Shoot_Health_Bool = true;
            StartCoroutine(WaitForItemHealth_01());
        }
        if (HealthItemHealthCount == 1 && InterfaceCommand.HealthPlayer > 0 && Shoot_Health_Bool == false)
        {
            Shoot_Health_Bool = true;
            StartCoroutine(WaitForItemHealth_02());
        }

        if (HealthItemTimeCount == 1 && Shoot_Time_Bool == false)
        {
            Shoot_Time_Bool = true;
            StartCoroutine(WaitForItemTime());
        }

        if (HealthItemMultiCount == 1 && Shoot_Multi_Bool == false)
        {
            Shoot_Multi_Bool = true;
            StartCoroutine(WaitForItemMulti());
        }
    }

    void AddTime()
    {
        // Adds time only while the clock is at 60 or below, then caps it at 60. For example, 30
        // becomes 35, and 57 becomes 62 and is cut to 60.
        if (Timer.chronoTime <= 60)
        {
            Timer.chronoTime = Timer.chronoTime + 5;
            if (Timer.chronoTime >= 60)
            {
                Timer.chronoTime = 60;
            }
        }
    }
    void MultiScore()
    {
        // Doubles the current score, so 1500 becomes 3000.
        Score.GetComponent<Score>().score = Score.GetComponent<Score>().score * 2;
    }





    IEnumerator WaitForDeactivate()
    {
        // The 0.01-second wait moves the hiding past the current frame.
        yield return new WaitForSeconds(0.01f);
        gameObject.SetActive(false);
    }
    IEnumerator WaitFor100Score()
    {
        yield return new WaitForSeconds(0.01f);
        gameObject.SetActive(false);
        // Points are added after the object is hidden, and the amount is the only difference
        // between the four score coroutines.
        Score.GetComponent<Score>().score = Score.GetComponent<Score>().score + 100;
    }
    IEnumerator WaitFor200Score()
    {
        yield return new WaitForSeconds(0.01f);
        gameObject.SetActive(false);
        Score.GetComponent<Score>().score = Score.GetComponent<Score>().score + 200;
    }
    IEnumerator WaitFor300Score()
    {
        yield return new WaitForSeconds(0.01f);
        gameObject.SetActive(false);
        Score.GetComponent<Score>().score = Score.GetComponent<Score>().score + 300;
    }
    IEnumerator WaitFor400Score()
    {
        yield return new WaitForSeconds(0.01f);
        gameObject.SetActive(false);
        Score.GetComponent<Score>().score = Score.GetComponent<Score>().score + 400;
    }
    IEnumerator WaitForGrenade()
    {
        yield return new WaitForSeconds(0.5f);
        gameObject.SetActive(false);
    }
    IEnumerator WaitForItemGrenade()
    {
        yield return new WaitForSeconds(0.01f);
        gameObject.SetActive(false);
        // Clearing the flag re-arms this pickup's check in Update.
        Shoot_Grenade_Bool = false;
    }
    IEnumerator WaitForItemGrenade_03()
    {
        // The icon is turned on 0.1 seconds after the hit, and the object is hidden 0.05 seconds
        // later.
        yield return new WaitForSeconds(0.1f);
        InterfaceCommand.Grenade_UI_03.SetActive(true);
        yield return new WaitForSeconds(0.05f);
        gameObject.SetActive(false);
        Shoot_Grenade_Bool = false;
    }
    IEnumerator WaitForItemGrenade_02()
    {
        yield return new WaitForSeconds(0.1f);
        InterfaceCommand.Grenade_UI_02.SetActive(true);
        yield return new WaitForSeconds(0.05f);
        gameObject.SetActive(false);
        Shoot_Grenade_Bool = false;
    }
    IEnumerator WaitForItemGrenade_01()
    {
        yield return new WaitForSeconds(0.1f);
        InterfaceCommand.Grenade_UI_01.SetActive(true);
        yield return new WaitForSeconds(0.05f);
        gameObject.SetActive(false);
        Shoot_Grenade_Bool = false;
    }
    IEnumerator WaitForItemHealth_01()
    {
        yield return new WaitForSeconds(0.06f);
        gameObject.SetActive(false);
        Shoot_Health_Bool = false;
    }
    IEnumerator WaitForItemHealth_02()
    {
        yield return new WaitForSeconds(0.1f);
        // Update only reaches this when HealthPlayer was above zero, so one step down never starts
        // from zero.
        InterfaceCommand.HealthPlayer = InterfaceCommand.HealthPlayer - 1;
        yield return new WaitForSeconds(0.05f);
        gameObject.SetActive(false);
        Shoot_Health_Bool = false;
    }
    IEnumerator WaitForItemTime()
    {
        yield return new WaitForSeconds(0.1f);
        AddTime();
        yield return new WaitForSeconds(0.05f);
        gameObject.SetActive(false);
        Shoot_Time_Bool = false;
    }
    IEnumerator WaitForItemMulti()
    {
        yield return new WaitForSeconds(0.1f);
        MultiScore();
        yield return new WaitForSeconds(0.05f);
        gameObject.SetActive(false);
        Shoot_Multi_Bool = false;
    }
}
