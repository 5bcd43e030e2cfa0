/*
 * Runs the player-side interface of a mouse-aimed shooting game from one MonoBehaviour. Each
 * frame, Update reads the mouse, keyboard and scene tags and turns them into shots, reloads,
 * grenades, damage, pause and game over. State is kept in public flags and in whether UI
 * GameObjects are active: ten round icons are the magazine, three icons are the grenade stock and
 * four icons show damage taken. Short coroutines set a flag before their first yield and clear it
 * after a delay, which rate-limits input and stops later checks in the same Update from firing.
 * Hits are passed on by incrementing counters on a HealthMonster component, and game over resets a
 * Score component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class InterfaceCommand : MonoBehaviour
{
    /// <summary>
    /// Gate for grenade input. Both grenade coroutines set it false before their first yield and
    /// true again after their cooldown: 1.1 s after a throw, or 0.5 s after an attempt with no
    /// stock.
    /// </summary>
    public bool Grenade = false;
    public GameObject Grenade_Button_OFF;
    public GameObject Grenade_Button_ON;
    public GameObject GrenadeAnim;

    /// <summary>
    /// Grenade stock, kept only as which icons are active. Throws hide 03 first, then 02, then 01;
    /// all three off means the stock is empty.
    /// </summary>
    public GameObject Grenade_UI_01;
    public GameObject Grenade_UI_02;
    public GameObject Grenade_UI_03;

    /// <summary>
    /// Shown when the grenade key is pressed with no stock left, and hidden again by either grenade
    /// coroutine.
    /// </summary>
    public GameObject NoGrenade;

    /// <summary>
    /// Gate for right-click. Reload_Button_OFF_ON holds it false for 0.5 s after each right-click.
    /// </summary>
    public bool ReloadingButton = false;
    public GameObject Reload_Button_OFF;
    public GameObject Reload_Button_ON;

    /// <summary>
    /// True for 0.1875 s per shot, set by Pew. Besides capping the fire rate, it ensures that the
    /// ten round checks in one Update spend at most one round per click.
    /// </summary>
    public bool Shooting = false;

    /// <summary>
    /// While true, the cleanup step at the end of Update leaves the HITEFFECT_ON keyword alone. Any
    /// hit on a tagged target sets it, and HITEFFECTON clears it 1 s after a left-button release.
    /// </summary>
    public bool HitEffectBool = false;

    /// <summary>
    /// Full-screen overlay that Pew shows for 0.0625 s on every shot.
    /// </summary>
    public GameObject BlancShootForeground;

    /// <summary>
    /// Templates cloned at the cursor and destroyed after a short lifetime. Impact is used for a
    /// tagged hit, Nothing for a miss and EmptyGun for a click with no rounds left.
    /// </summary>
    public GameObject Impact;
    public GameObject Nothing;
    public GameObject EmptyGun;

    /// <summary>
    /// One splat template per monster layer. It is chosen by the layer of the collider hit, not by
    /// its tag.
    /// </summary>
    public GameObject Blood_Splat_Rang_A;
    public GameObject Blood_Splat_Rang_B;
    public GameObject Blood_Splat_Rang_C;
    public GameObject Blood_Splat_Rang_D;
    public GameObject Blood_Splat_Rang_E;

    /// <summary>
    /// True for the whole 1.45 s of Ammo. Every shot block checks it, so no round fires during a
    /// refill.
    /// </summary>
    public bool Reloading = false;
    public GameObject ReloadAnim;

    /// <summary>
    /// The magazine is represented only by which of these icons are active. Shots turn them off
    /// from Balle_10 down to Balle_01, and Ammo turns them back on from Balle_01 up to Balle_10.
    /// </summary>
    public GameObject Balle_01;
    public GameObject Balle_02;
    public GameObject Balle_03;
    public GameObject Balle_04;
    public GameObject Balle_05;
    public GameObject Balle_06;
    public GameObject Balle_07;
    public GameObject Balle_08;
    public GameObject Balle_09;
    public GameObject Balle_10;

    /// <summary>
    /// Marker shown for 0.1 s when a reload is requested while any round is still active.
    /// </summary>
    public GameObject Empty_Wrong;

    /// <summary>
    /// Damage icons, one per HealthPlayer value from 0 to 3.
    /// </summary>
    public GameObject Health_01;
    public GameObject Health_02;
    public GameObject Health_03;
    public GameObject Health_04;

    /// <summary>
    /// Number of hits taken. Attacked adds exactly 1 each time, and Update compares it with 0, 1, 2
    /// and 3; reaching 3 starts Death.
    /// </summary>
    public float HealthPlayer = 0;
    /// <summary>
    /// Lock set by Attacked for about 1.1 s, so overlapping attackers cost only one point per
    /// cycle.
    /// </summary>
    public bool AttackedBool;
    public GameObject AttackScreenForeground;

    /// <summary>
    /// Overlays shown by Death. GameOverBool blocks every input block and the per-frame re-showing
    /// of Timer and Score.
    /// </summary>
    public GameObject GameOver;
    public GameObject GameOver_Blood;
    public bool GameOverBool;

    /// <summary>
    /// Only read in this class, where it blocks shooting, reloading, grenades and pause exactly as
    /// GameOverBool does.
    /// </summary>
    public bool TimesUpBool;

    /// <summary>
    /// Set by PauseOn and cleared by PauseOff. Update keeps running while time is stopped, so every
    /// input block checks this flag.
    /// </summary>
    public bool PauseBool;
    public GameObject PauseSprite;

    /// <summary>
    /// Kept active every frame until game over. The Score object must also carry the Score
    /// component that Death resets.
    /// </summary>
    public GameObject Timer;
    public GameObject Score;

    /// <summary>
    /// Opens the reload and grenade gates, clears Reloading and shows the first damage icon. The
    /// round and grenade icons are not touched here, so the magazine and the stock start with
    /// whichever icons are active in the scene.
    /// </summary>
    void Start()
    {
        ReloadingButton = true;
        Reloading = false;

        Grenade = true;
        Health_01.SetActive(true);

    }
    /// <summary>
    /// Each frame runs in a fixed order: cursor query, damage and health display, the ten round
    /// blocks, the empty-gun click, reload, grenades, pause, Timer and Score, then hit-flash
    /// cleanup. Several steps depend on this order and on each coroutine setting its flag before
    /// its first yield. That makes a flag set by an earlier step visible to every later step in the
    /// same frame.
    /// </summary>
    void Update()
    {

        // The cursor is converted to world space once and shared by every shot, marker and cleanup
        // step below. A raycast with a zero direction acts as a point query, so hit.collider is
        // the 2D collider under the cursor, or null if there is none. The Vector2 drops the depth,
        // so each marker below sets its own z, either 0 or 10.
        Vector2 Shoot_Position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        RaycastHit2D hit = Physics2D.Raycast(Shoot_Position, Vector2.zero);

        //Attack
        if (GameObject.FindGameObjectsWithTag("Attack").Length >= 1 && !AttackedBool)
        {
            // Any object tagged Attack in the scene starts a damage cycle. Attacked sets
            // AttackedBool before its first yield, so this check fails for the rest of the frame
            // and for about 1.1 s more. With an Attack object present the whole time, HealthPlayer
            // reaches 1, 2 and 3 at about 0.05 s, 1.15 s and 2.25 s. This check does not look at
            // PauseBool or GameOverBool.
            StartCoroutine(Attacked());
        }

        //Health
        if (HealthPlayer == 0)
        {
            // Only one damage icon shows at a time: 0 shows Health_01, 1 shows Health_02 and 2
            // shows Health_03. HealthPlayer changes only by adding 1 to a whole number, so the
            // exact float comparisons hold.
            Health_01.SetActive(true);
            Health_02.SetActive(false);
            Health_03.SetActive(false);
        }

        if (HealthPlayer == 1)
        {
            Health_01.SetActive(false);
            Health_02.SetActive(true);
            Health_03.SetActive(false);
        }

        if (HealthPlayer == 2)
        {
            Health_01.SetActive(false);
            Health_02.SetActive(false);
            Health_03.SetActive(true);
        }

        // At 3, the first three icons are hidden, Health_04 is shown and Death starts. Death sets
        // GameOverBool before its first yield, so this block runs once. Values above 3 match none
        // of these branches and leave the icons as they are.
        if (HealthPlayer == 3 && !GameOverBool)
        {
            Health_01.SetActive(false);
            Health_02.SetActive(false);
            Health_03.SetActive(false);
            Health_04.SetActive(true);
            StartCoroutine(Death());
        }


        //Balle_10_ACTIF
        if (Input.GetMouseButtonDown(0) && !Shooting && !Reloading && Balle_10.activeSelf && !PauseBool && !GameOverBool && !TimesUpBool)
        {
            // The ten round blocks run top to bottom in one Update, with Balle_10 first. Pew sets
            // Shooting before its first yield, so once any block fires, every later block in this
            // frame sees Shooting and is skipped. One press therefore spends exactly one round:
            // the highest-numbered icon still active.
            StartCoroutine(Pew());

            // Hiding the icon is the only record that this round is spent. The next press falls
            // through to the Balle_09 block.
            Balle_10.SetActive(false);

            if (hit.collider == null)
            {
                // On a miss, a marker is cloned at the cursor at z 0 and destroyed after 0.1 s.
                GameObject Nothing_Go = Instantiate(Nothing, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                Destroy(Nothing_Go, 0.1f);
            }


            else if (hit.collider.tag == "Monster")
            {
                // A tagged hit spawns the impact marker at z 10 rather than 0, and it lives for
                // 0.125 s.
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                // Setting the flag here keeps the cleanup at the end of Update from turning the
                // keyword straight back off. The flash on this object stays until HITEFFECTON
                // clears the flag and the cursor is over this collider again.
                HitEffectBool = true;
                // Renderer.material gives this renderer its own material instance, so the keyword
                // affects only the object hit. The collider's object needs a Renderer, or
                // GetComponent returns null before EnableKeyword is reached.
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                // Damage is passed on by adding 1 to HealthMonsterCount on the first HealthMonster
                // found on the hit object or its parents. The lookup is done twice, once to read
                // and once to write, and both calls find the same component. What that count leads
                // to is decided by HealthMonster.
                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount + 1;

                // These five layer checks are separate ifs, but an object has a single layer, so
                // at most one splat spawns. If a layer name does not exist, NameToLayer returns
                // -1, which no object's layer equals, so that splat never appears. A monster on
                // any other layer gets no splat but still has its count raised above.
                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_A"))
                {
                    GameObject Blood_Splat_Rang_A_Go = Instantiate(Blood_Splat_Rang_A, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_A_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_B"))
                {
                    GameObject Blood_Splat_Rang_B_Go = Instantiate(Blood_Splat_Rang_B, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_B_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_C"))
                {
                    GameObject Blood_Splat_Rang_C_Go = Instantiate(Blood_Splat_Rang_C, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_C_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_D"))
                {
                    GameObject Blood_Splat_Rang_D_Go = Instantiate(Blood_Splat_Rang_D, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_D_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_E"))
                {
                    GameObject Blood_Splat_Rang_E_Go = Instantiate(Blood_Splat_Rang_E, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_E_Go, 0.4f);
                }
            }

            else if (hit.collider.tag == "ItemGrenadeTag")
            {
                // Item targets get the same impact marker and flash as monsters, but no blood.
                // Each tag raises its own counter: ItemGrenadeTag raises HealthItemGrenadeCount,
                // ItemHealthTag raises HealthItemHealthCount, ItemTimeTag raises
                // HealthItemTimeCount and ItemMultiTag raises HealthItemMultiCount. A collider
                // with any other tag still uses up the round but gets no marker, flash or counter.
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemGrenadeCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemGrenadeCount + 1;
            }

            else if (hit.collider.tag == "ItemHealthTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemHealthCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemHealthCount + 1;
            }

            else if (hit.collider.tag == "ItemTimeTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemTimeCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemTimeCount + 1;
            }

            else if (hit.collider.tag == "ItemMultiTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemMultiCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemMultiCount + 1;
            }

        }
        //Balle_09_ACTIF
        if (Input.GetMouseButtonDown(0) && !Shooting && !Reloading && Balle_09.activeSelf && !PauseBool && !GameOverBool && !TimesUpBool)
        {
            // Reached on a new press only once Balle_10 is already off. The steps for this round
            // match the Balle_10 block.
            StartCoroutine(Pew());

            Balle_09.SetActive(false);

            if (hit.collider == null)
            {
                GameObject Nothing_Go = Instantiate(Nothing, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                Destroy(Nothing_Go, 0.4f);
            }

            else if (hit.collider.tag == "Monster")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);
                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount + 1;

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_A"))
                {
                    GameObject Blood_Splat_Rang_A_Go = Instantiate(Blood_Splat_Rang_A, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_A_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_B"))
                {
                    GameObject Blood_Splat_Rang_B_Go = Instantiate(Blood_Splat_Rang_B, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_B_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_C"))
                {
                    GameObject Blood_Splat_Rang_C_Go = Instantiate(Blood_Splat_Rang_C, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_C_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_D"))
                {
                    GameObject Blood_Splat_Rang_D_Go = Instantiate(Blood_Splat_Rang_D, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_D_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_E"))
                {
                    GameObject Blood_Splat_Rang_E_Go = Instantiate(Blood_Splat_Rang_E, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_E_Go, 0.4f);
                }
            }

            else if (hit.collider.tag == "ItemGrenadeTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemGrenadeCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemGrenadeCount + 1;
            }

            else if (hit.collider.tag == "ItemHealthTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemHealthCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemHealthCount + 1;
            }

            else if (hit.collider.tag == "ItemTimeTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemTimeCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemTimeCount + 1;
            }

            else if (hit.collider.tag == "ItemMultiTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemMultiCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemMultiCount + 1;
            }
        }
        //Balle_08_ACTIF
        if (Input.GetMouseButtonDown(0) && !Shooting && !Reloading && Balle_08.activeSelf && !PauseBool && !GameOverBool && !TimesUpBool)
        {
            // The blocks for Balle_08 through Balle_02 repeat the same steps for their own icon.
            // Which icon is spent first is decided by the order of the blocks, not by anything
            // inside them.
            StartCoroutine(Pew());

            Balle_08.SetActive(false);

            if (hit.collider == null)
            {
                GameObject Nothing_Go = Instantiate(Nothing, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                Destroy(Nothing_Go, 0.1f);
            }

            else if (hit.collider.tag == "Monster")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);
                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount + 1;

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_A"))
                {
                    GameObject Blood_Splat_Rang_A_Go = Instantiate(Blood_Splat_Rang_A, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_A_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_B"))
                {
                    GameObject Blood_Splat_Rang_B_Go = Instantiate(Blood_Splat_Rang_B, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_B_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_C"))
                {
                    GameObject Blood_Splat_Rang_C_Go = Instantiate(Blood_Splat_Rang_C, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_C_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_D"))
                {
                    GameObject Blood_Splat_Rang_D_Go = Instantiate(Blood_Splat_Rang_D, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_D_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_E"))
                {
                    GameObject Blood_Splat_Rang_E_Go = Instantiate(Blood_Splat_Rang_E, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_E_Go, 0.4f);
                }
            }

            else if (hit.collider.tag == "ItemGrenadeTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemGrenadeCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemGrenadeCount + 1;
            }

            else if (hit.collider.tag == "ItemHealthTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemHealthCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemHealthCount + 1;
            }

            else if (hit.collider.tag == "ItemTimeTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemTimeCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemTimeCount + 1;
            }

            else if (hit.collider.tag == "ItemMultiTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemMultiCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemMultiCount + 1;
            }
        }
        //Balle_07_ACTIF
        if (Input.GetMouseButtonDown(0) && !Shooting && !Reloading && Balle_07.activeSelf && !PauseBool && !GameOverBool && !TimesUpBool)
        {
            // Every round block uses the same guard. No shot is fired while paused, reloading,
            // mid-shot, after game over or after time is up. A click in those states does nothing
            // at all, and the empty-gun marker below is held back by the same guards.
            StartCoroutine(Pew());

            Balle_07.SetActive(false);

            if (hit.collider == null)
            {
                GameObject Nothing_Go = Instantiate(Nothing, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                Destroy(Nothing_Go, 0.1f);
            }

            else if (hit.collider.tag == "Monster")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);
                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount + 1;

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_A"))
                {
                    GameObject Blood_Splat_Rang_A_Go = Instantiate(Blood_Splat_Rang_A, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_A_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_B"))
                {
                    GameObject Blood_Splat_Rang_B_Go = Instantiate(Blood_Splat_Rang_B, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_B_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_C"))
                {
                    GameObject Blood_Splat_Rang_C_Go = Instantiate(Blood_Splat_Rang_C, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_C_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_D"))
                {
                    GameObject Blood_Splat_Rang_D_Go = Instantiate(Blood_Splat_Rang_D, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_D_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_E"))
                {
                    GameObject Blood_Splat_Rang_E_Go = Instantiate(Blood_Splat_Rang_E, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_E_Go, 0.4f);
                }
            }

            else if (hit.collider.tag == "ItemGrenadeTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemGrenadeCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemGrenadeCount + 1;
            }

            else if (hit.collider.tag == "ItemHealthTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemHealthCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemHealthCount + 1;
            }

            else if (hit.collider.tag == "ItemTimeTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemTimeCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemTimeCount + 1;
            }

            else if (hit.collider.tag == "ItemMultiTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemMultiCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemMultiCount + 1;
            }
        }
        //Balle_06_ACTIF
        if (Input.GetMouseButtonDown(0) && !Shooting && !Reloading && Balle_06.activeSelf && !PauseBool && !GameOverBool && !TimesUpBool)
        {
            // Presses are read with GetMouseButtonDown, so holding the button fires only once.
            // Each further shot needs a new press after Shooting has cleared.
            StartCoroutine(Pew());

            Balle_06.SetActive(false);

            if (hit.collider == null)
            {
                GameObject Nothing_Go = Instantiate(Nothing, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                Destroy(Nothing_Go, 0.1f);
            }

            else if (hit.collider.tag == "Monster")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);
                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount + 1;

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_A"))
                {
                    GameObject Blood_Splat_Rang_A_Go = Instantiate(Blood_Splat_Rang_A, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_A_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_B"))
                {
                    GameObject Blood_Splat_Rang_B_Go = Instantiate(Blood_Splat_Rang_B, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_B_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_C"))
                {
                    GameObject Blood_Splat_Rang_C_Go = Instantiate(Blood_Splat_Rang_C, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_C_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_D"))
                {
                    GameObject Blood_Splat_Rang_D_Go = Instantiate(Blood_Splat_Rang_D, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_D_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_E"))
                {
                    GameObject Blood_Splat_Rang_E_Go = Instantiate(Blood_Splat_Rang_E, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_E_Go, 0.4f);
                }
            }

            else if (hit.collider.tag == "ItemGrenadeTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemGrenadeCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemGrenadeCount + 1;
            }

            else if (hit.collider.tag == "ItemHealthTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemHealthCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemHealthCount + 1;
            }

            else if (hit.collider.tag == "ItemTimeTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemTimeCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemTimeCount + 1;
            }

            else if (hit.collider.tag == "ItemMultiTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemMultiCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemMultiCount + 1;
            }
        }
        //Balle_05_ACTIF
        if (Input.GetMouseButtonDown(0) && !Shooting && !Reloading && Balle_05.activeSelf && !PauseBool && !GameOverBool && !TimesUpBool)
        {
            StartCoroutine(Pew());

            // Trace from a full magazine: the first five presses turn off Balle_10 through
            // Balle_06, so this icon goes off on the sixth shot.
            Balle_05.SetActive(false);

            if (hit.collider == null)
            {
                GameObject Nothing_Go = Instantiate(Nothing, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                Destroy(Nothing_Go, 0.1f);
            }

            else if (hit.collider.tag == "Monster")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);
                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount + 1;

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_A"))
                {
                    GameObject Blood_Splat_Rang_A_Go = Instantiate(Blood_Splat_Rang_A, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_A_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_B"))
                {
                    GameObject Blood_Splat_Rang_B_Go = Instantiate(Blood_Splat_Rang_B, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_B_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_C"))
                {
                    GameObject Blood_Splat_Rang_C_Go = Instantiate(Blood_Splat_Rang_C, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_C_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_D"))
                {
                    GameObject Blood_Splat_Rang_D_Go = Instantiate(Blood_Splat_Rang_D, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_D_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_E"))
                {
                    GameObject Blood_Splat_Rang_E_Go = Instantiate(Blood_Splat_Rang_E, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_E_Go, 0.4f);
                }
            }

            else if (hit.collider.tag == "ItemGrenadeTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemGrenadeCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemGrenadeCount + 1;
            }

            else if (hit.collider.tag == "ItemHealthTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemHealthCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemHealthCount + 1;
            }

            else if (hit.collider.tag == "ItemTimeTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemTimeCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemTimeCount + 1;
            }

            else if (hit.collider.tag == "ItemMultiTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemMultiCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemMultiCount + 1;
            }
        }
        //Balle_04_ACTIF
        if (Input.GetMouseButtonDown(0) && !Shooting && !Reloading && Balle_04.activeSelf && !PauseBool && !GameOverBool && !TimesUpBool)
        {
            StartCoroutine(Pew());

            Balle_04.SetActive(false);

            if (hit.collider == null)
            {
                GameObject Nothing_Go = Instantiate(Nothing, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                Destroy(Nothing_Go, 0.1f);
            }

            else if (hit.collider.tag == "Monster")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);
                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount + 1;

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_A"))
                {
                    GameObject Blood_Splat_Rang_A_Go = Instantiate(Blood_Splat_Rang_A, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_A_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_B"))
                {
                    GameObject Blood_Splat_Rang_B_Go = Instantiate(Blood_Splat_Rang_B, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_B_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_C"))
                {
                    GameObject Blood_Splat_Rang_C_Go = Instantiate(Blood_Splat_Rang_C, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_C_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_D"))
                {
                    GameObject Blood_Splat_Rang_D_Go = Instantiate(Blood_Splat_Rang_D, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_D_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_E"))
                {
                    GameObject Blood_Splat_Rang_E_Go = Instantiate(Blood_Splat_Rang_E, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_E_Go, 0.4f);
                }
            }

            else if (hit.collider.tag == "ItemGrenadeTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemGrenadeCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemGrenadeCount + 1;
            }

            else if (hit.collider.tag == "ItemHealthTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemHealthCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemHealthCount + 1;
            }

            else if (hit.collider.tag == "ItemTimeTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemTimeCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemTimeCount + 1;
            }

            else if (hit.collider.tag == "ItemMultiTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemMultiCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemMultiCount + 1;
            }
        }
        //Balle_03_ACTIF
        if (Input.GetMouseButtonDown(0) && !Shooting && !Reloading && Balle_03.activeSelf && !PauseBool && !GameOverBool && !TimesUpBool)
        {
            StartCoroutine(Pew());

            Balle_03.SetActive(false);

            if (hit.collider == null)
            {
                GameObject Nothing_Go = Instantiate(Nothing, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                Destroy(Nothing_Go, 0.1f);
            }

            else if (hit.collider.tag == "Monster")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount + 1;

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_A"))
                {
                    GameObject Blood_Splat_Rang_A_Go = Instantiate(Blood_Splat_Rang_A, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_A_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_B"))
                {
                    GameObject Blood_Splat_Rang_B_Go = Instantiate(Blood_Splat_Rang_B, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_B_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_C"))
                {
                    GameObject Blood_Splat_Rang_C_Go = Instantiate(Blood_Splat_Rang_C, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_C_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_D"))
                {
                    GameObject Blood_Splat_Rang_D_Go = Instantiate(Blood_Splat_Rang_D, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_D_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_E"))
                {
                    GameObject Blood_Splat_Rang_E_Go = Instantiate(Blood_Splat_Rang_E, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_E_Go, 0.4f);
                }
            }

            else if (hit.collider.tag == "ItemGrenadeTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemGrenadeCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemGrenadeCount + 1;
            }

            else if (hit.collider.tag == "ItemHealthTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemHealthCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemHealthCount + 1;
            }

            else if (hit.collider.tag == "ItemTimeTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemTimeCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemTimeCount + 1;
            }

            else if (hit.collider.tag == "ItemMultiTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemMultiCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemMultiCount + 1;
            }
        }
        //Balle_02_ACTIF
        if (Input.GetMouseButtonDown(0) && !Shooting && !Reloading && Balle_02.activeSelf && !PauseBool && !GameOverBool && !TimesUpBool)
        {
            StartCoroutine(Pew());

            Balle_02.SetActive(false);

            if (hit.collider == null)
            {
                GameObject Nothing_Go = Instantiate(Nothing, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                Destroy(Nothing_Go, 0.1f);
            }

            else if (hit.collider.tag == "Monster")
            {

                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount + 1;

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_A"))
                {
                    GameObject Blood_Splat_Rang_A_Go = Instantiate(Blood_Splat_Rang_A, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_A_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_B"))
                {
                    GameObject Blood_Splat_Rang_B_Go = Instantiate(Blood_Splat_Rang_B, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_B_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_C"))
                {
                    GameObject Blood_Splat_Rang_C_Go = Instantiate(Blood_Splat_Rang_C, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_C_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_D"))
                {
                    GameObject Blood_Splat_Rang_D_Go = Instantiate(Blood_Splat_Rang_D, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_D_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_E"))
                {
                    GameObject Blood_Splat_Rang_E_Go = Instantiate(Blood_Splat_Rang_E, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_E_Go, 0.4f);
                }
            }

            else if (hit.collider.tag == "ItemGrenadeTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemGrenadeCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemGrenadeCount + 1;
            }

            else if (hit.collider.tag == "ItemHealthTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemHealthCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemHealthCount + 1;
            }

            else if (hit.collider.tag == "ItemTimeTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemTimeCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemTimeCount + 1;
            }

            else if (hit.collider.tag == "ItemMultiTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemMultiCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemMultiCount + 1;
            }
        }
        //Balle_01_ACTIF
        if (Input.GetMouseButtonDown(0) && !Shooting && !Reloading && Balle_01.activeSelf && !PauseBool && !GameOverBool && !TimesUpBool)
        {
            // Balle_01 is always the last round spent, because every other block comes earlier in
            // the frame order.
            StartCoroutine(Pew());

            Balle_01.SetActive(false);
            // After the last round, ReloadAnim is shown as a prompt. Reload_Button_OFF_ON hides it
            // 0.25 s after a right-click, and Death hides it as well.
            ReloadAnim.SetActive(true);

            if (hit.collider == null)
            {
                GameObject Nothing_Go = Instantiate(Nothing, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                Destroy(Nothing_Go, 0.1f);
            }

            else if (hit.collider.tag == "Monster")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount + 1;

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_A"))
                {
                    GameObject Blood_Splat_Rang_A_Go = Instantiate(Blood_Splat_Rang_A, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_A_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_B"))
                {
                    GameObject Blood_Splat_Rang_B_Go = Instantiate(Blood_Splat_Rang_B, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_B_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_C"))
                {
                    GameObject Blood_Splat_Rang_C_Go = Instantiate(Blood_Splat_Rang_C, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_C_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_D"))
                {
                    GameObject Blood_Splat_Rang_D_Go = Instantiate(Blood_Splat_Rang_D, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_D_Go, 0.4f);
                }

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("Rang_E"))
                {
                    GameObject Blood_Splat_Rang_E_Go = Instantiate(Blood_Splat_Rang_E, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                    Destroy(Blood_Splat_Rang_E_Go, 0.4f);
                }
            }

            else if (hit.collider.tag == "ItemGrenadeTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemGrenadeCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemGrenadeCount + 1;
            }

            else if (hit.collider.tag == "ItemHealthTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemHealthCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemHealthCount + 1;
            }

            else if (hit.collider.tag == "ItemTimeTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemTimeCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemTimeCount + 1;
            }

            else if (hit.collider.tag == "ItemMultiTag")
            {
                GameObject Impact_Go = Instantiate(Impact, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
                Destroy(Impact_Go, 0.125f);

                HitEffectBool = true;
                hit.collider.gameObject.GetComponent<Renderer>().material.EnableKeyword("HITEFFECT_ON");

                hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemMultiCount = hit.collider.gameObject.GetComponentInParent<HealthMonster>().HealthItemMultiCount + 1;
            }
        }

        //No-Balle_ACTIF
        if (Input.GetMouseButtonDown(0) && !Shooting && !Reloading && !Balle_01.activeSelf && !PauseBool && !GameOverBool && !TimesUpBool)
        {
            // Balle_01 being off means the magazine is empty, since it is spent last and Ammo
            // turns it on first. When the Balle_01 block fires in this frame it turns the icon
            // off, but Shooting is already true, so the same press does not also reach this block.
            // The marker sits at z 10 for 0.25 s.
            GameObject EmptyGun_Go = Instantiate(EmptyGun, new Vector3(Shoot_Position.x, Shoot_Position.y, 10), Quaternion.identity);
            Destroy(EmptyGun_Go, 0.25f);
        }

        //RELOAD
        if (Input.GetMouseButtonDown(1) && ReloadingButton && !PauseBool && !GameOverBool && !TimesUpBool)
        {
            // Right-click always swaps the reload button to its OFF sprite and starts the 0.5 s
            // lockout, whether or not the reload is allowed.
            Reload_Button_OFF.SetActive(true);
            Reload_Button_ON.SetActive(false);
            StartCoroutine(Reload_Button_OFF_ON());

            // A refill is allowed only when every round is spent. Reloading is not checked here,
            // but Ammo turns Balle_01 on before its first yield. A second right-click during a
            // refill therefore takes the else branch and only shows the Empty_Wrong marker for 0.1
            // s.
            if (!Balle_10.activeSelf && !Balle_09.activeSelf && !Balle_08.activeSelf && !Balle_07.activeSelf && !Balle_06.activeSelf && !Balle_05.activeSelf && !Balle_04.activeSelf && !Balle_03.activeSelf && !Balle_02.activeSelf && !Balle_01.activeSelf)
            {
                StartCoroutine(Ammo());
            }
            else
            {
                GameObject Empty_Go = Instantiate(Empty_Wrong, new Vector3(Shoot_Position.x, Shoot_Position.y, 0), Quaternion.identity);
                Destroy(Empty_Go, 0.1f);
            }

        }


        //GRENADE_SPAWNING
        GameObject[] GrenadeTag = GameObject.FindGameObjectsWithTag("GrenadeTag");

        // Grenade input uses GetButton, so it keeps firing while the key is held. The four blocks
        // test the stock from full to empty. The first one that matches starts
        // Grenade_Button_OFF_ON, which clears Grenade before its first yield, so no later block
        // runs this frame. Trace: holding the key from full stock hides Grenade_UI_03 at once,
        // Grenade_UI_02 about 1.1 s later and Grenade_UI_01 about 2.2 s later. After one more
        // cooldown it shows NoGrenade.
        if (Input.GetButton("Grenade") && Grenade && Grenade_UI_01.activeSelf && Grenade_UI_02.activeSelf && Grenade_UI_03.activeSelf && !PauseBool && !GameOverBool && !TimesUpBool)
        {
            Grenade_Button_OFF.SetActive(true);
            Grenade_Button_ON.SetActive(false);
            // The throw animation stays visible until Grenade_Button_OFF_ON hides it 1.1 s later.
            GrenadeAnim.SetActive(true);
            StartCoroutine(Grenade_Button_OFF_ON());

            Grenade_UI_03.SetActive(false);

            // The GrenadeTag list is gathered once per frame, before these checks. Each object in
            // it gets 3 added to GrenadeMonsterCount, on a HealthMonster found on that same
            // object, with no parent search. With no GrenadeTag objects present, the grenade is
            // still spent.
            foreach (GameObject _grenade in GrenadeTag)
            {
                _grenade.gameObject.GetComponent<HealthMonster>().GrenadeMonsterCount = _grenade.gameObject.GetComponent<HealthMonster>().GrenadeMonsterCount + 3;
            }
        }

        // Two grenades left, so Grenade_UI_02 goes next. The stock always shrinks from 03 down to
        // 01.
        if (Input.GetButton("Grenade") && Grenade && Grenade_UI_01.activeSelf && Grenade_UI_02.activeSelf && !Grenade_UI_03.activeSelf && !PauseBool && !GameOverBool && !TimesUpBool)
        {
            Grenade_Button_OFF.SetActive(true);
            Grenade_Button_ON.SetActive(false);
            GrenadeAnim.SetActive(true);
            StartCoroutine(Grenade_Button_OFF_ON());

            Grenade_UI_02.SetActive(false);

            foreach (GameObject _grenade in GrenadeTag)
            {
                _grenade.gameObject.GetComponent<HealthMonster>().GrenadeMonsterCount = _grenade.gameObject.GetComponent<HealthMonster>().GrenadeMonsterCount + 3;
            }
        }

        // Last grenade. Once it is gone, all three icons are off and only the empty-stock block
        // can match.
        if (Input.GetButton("Grenade") && Grenade && Grenade_UI_01.activeSelf && !Grenade_UI_02.activeSelf && !Grenade_UI_03.activeSelf && !PauseBool && !GameOverBool && !TimesUpBool)
        {
            Grenade_Button_OFF.SetActive(true);
            Grenade_Button_ON.SetActive(false);
            GrenadeAnim.SetActive(true);
            StartCoroutine(Grenade_Button_OFF_ON());

            Grenade_UI_01.SetActive(false);

            foreach (GameObject _grenade in GrenadeTag)
            {
                _grenade.gameObject.GetComponent<HealthMonster>().GrenadeMonsterCount = _grenade.gameObject.GetComponent<HealthMonster>().GrenadeMonsterCount + 3;
            }
        }

        // With no stock, the button blinks and NoGrenade shows. This path uses
        // Grenade_Button_NO_GRENADE, whose lockout is 0.5 s instead of 1.1 s, so holding the key
        // repeats this feedback about twice a second. GrenadeAnim is not started here.
        if (Input.GetButton("Grenade") && Grenade && !Grenade_UI_01.activeSelf && !Grenade_UI_02.activeSelf && !Grenade_UI_03.activeSelf && !PauseBool && !GameOverBool && !TimesUpBool)
        {
            Grenade_Button_OFF.SetActive(true);
            Grenade_Button_ON.SetActive(false);

            StartCoroutine(Grenade_Button_NO_GRENADE());
            NoGrenade.SetActive(true);
        }
        //GRENADE_SPAWNING


        //INSERM_PAUSE
        if (Input.GetKeyDown(KeyCode.Escape) && !PauseBool && !GameOverBool && !TimesUpBool)
        {
            // Escape while running starts PauseOn, which waits 0.1 s before setting PauseBool. The
            // resume check below therefore still sees PauseBool false and cannot fire on the same
            // press.
            StartCoroutine(PauseOn());
        }

        if (Input.GetKeyDown(KeyCode.Escape) && PauseBool && !GameOverBool && !TimesUpBool)
        {
            // Escape while paused resumes at once. PauseOff clears PauseBool before returning, but
            // the pause check above has already run this frame, so the same press does not pause
            // again.
            StartCoroutine(PauseOff());
        }


        if (!GameOverBool)
        {
            // Forced on every frame until game over. Once GameOverBool is set this stops, which
            // leaves Death free to hide Timer and make Score blink.
            Timer.SetActive(true);
            Score.SetActive(true);
        }


        //TIREFFECT

        if (Input.GetMouseButtonUp(0))
        {
            // Every left-button release starts a 1 s timer that clears HitEffectBool, even when no
            // shot was fired. The timer counts scaled time, so a release during pause finishes
            // only after play resumes.
            StartCoroutine(HITEFFECTON());
        }


        // When no flash is pending, the keyword is turned off on whatever collider is under the
        // cursor this frame. Only that object is affected, so a flashed object keeps HITEFFECT_ON
        // until the cursor passes over it while HitEffectBool is false.
        if (HitEffectBool == false && hit.collider != null)
        {
            hit.collider.gameObject.GetComponent<Renderer>().material.DisableKeyword("HITEFFECT_ON");
        }

        //TIREFFECT

    }

    /// <summary>
    /// Clears the hit-flash flag 1 s after it starts. Several of these can be waiting at once, and
    /// each one only ever sets the flag to false.
    /// </summary>
    IEnumerator HITEFFECTON()
    {
        yield return new WaitForSeconds(1);
        HitEffectBool = false;
    }

    /// <summary>
    /// ReloadingButton is false for 0.5 s in total. At 0.25 s the button returns to its ON sprite
    /// and ReloadAnim is hidden; at 0.5 s right-clicks are accepted again.
    /// </summary>
    IEnumerator Reload_Button_OFF_ON()
    {
        ReloadingButton = false;
        yield return new WaitForSeconds(0.25f);

        Reload_Button_OFF.SetActive(false);
        Reload_Button_ON.SetActive(true);
        ReloadAnim.SetActive(false);
        yield return new WaitForSeconds(0.25f);
        ReloadingButton = true;
    }

    /// <summary>
    /// Grenade stays false for 1.1 s after a throw. The OFF sprite shows for 1 s, then GrenadeAnim
    /// and NoGrenade are hidden 0.1 s later, just before input is accepted again.
    /// </summary>
    IEnumerator Grenade_Button_OFF_ON()
    {
        Grenade = false;
        yield return new WaitForSeconds(1f);
        Grenade_Button_OFF.SetActive(false);
        Grenade_Button_ON.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        GrenadeAnim.SetActive(false);
        NoGrenade.SetActive(false);
        Grenade = true;
    }

    /// <summary>
    /// Follows the same steps as Grenade_Button_OFF_ON but with a 0.4 s first wait, so the
    /// empty-stock feedback locks grenade input for 0.5 s.
    /// </summary>
    IEnumerator Grenade_Button_NO_GRENADE()
    {
        Grenade = false;
        yield return new WaitForSeconds(0.4f);
        Grenade_Button_OFF.SetActive(false);
        Grenade_Button_ON.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        GrenadeAnim.SetActive(false);
        NoGrenade.SetActive(false);
        Grenade = true;
    }

    /// <summary>
    /// The white overlay shows for 0.0625 s, then Shooting stays true for another 0.125 s. Shots
    /// are therefore at least 0.1875 s apart, about 5.3 per second at most, plus frame rounding.
    /// </summary>
    IEnumerator Pew()
    {
        Shooting = true;
        BlancShootForeground.SetActive(true);
        yield return new WaitForSeconds(0.0625f);
        BlancShootForeground.SetActive(false);
        yield return new WaitForSeconds(0.125f);
        Shooting = false;
    }

    /// <summary>
    /// Reloading is set and Balle_01 shown before the first yield. Each later round appears after a
    /// wait that grows by 0.01 s, from 0.1 s up to 0.18 s before Balle_10, and a final 0.19 s wait
    /// ends the refill. The total is 0.10 + 0.11 + … + 0.19 = 1.45 s. Rounds already shown cannot
    /// be fired early, because the shot blocks check Reloading.
    /// </summary>
    IEnumerator Ammo()
    {
        Reloading = true;

        Balle_01.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        Balle_02.SetActive(true);
        yield return new WaitForSeconds(0.11f);
        Balle_03.SetActive(true);
        yield return new WaitForSeconds(0.12f);
        Balle_04.SetActive(true);
        yield return new WaitForSeconds(0.13f);
        Balle_05.SetActive(true);
        yield return new WaitForSeconds(0.14f);
        Balle_06.SetActive(true);
        yield return new WaitForSeconds(0.15f);
        Balle_07.SetActive(true);
        yield return new WaitForSeconds(0.16f);
        Balle_08.SetActive(true);
        yield return new WaitForSeconds(0.17f);
        Balle_09.SetActive(true);
        yield return new WaitForSeconds(0.18f);
        Balle_10.SetActive(true);
        yield return new WaitForSeconds(0.19f);

        Reloading = false;
    }

    /// <summary>
    /// After a 0.1 s wait, the pause sprite shows and timeScale drops to 0. That freezes every
    /// WaitForSeconds in this class, including Pew, Ammo, Attacked and the cooldowns, until resume.
    /// The final wait completes only after play resumes.
    /// </summary>
    IEnumerator PauseOn()
    {
        yield return new WaitForSeconds(0.1f);
        PauseSprite.SetActive(true);
        Time.timeScale = 0;
        PauseBool = true;
        yield return new WaitForSeconds(0.1f);
    }

    /// <summary>
    /// Restores timeScale to 1 and clears PauseBool immediately, without checking whether a pause
    /// is active.
    /// </summary>
    IEnumerator PauseOff()
    {
        PauseSprite.SetActive(false);
        Time.timeScale = 1;
        PauseBool = false;
        yield return new WaitForSeconds(0.1f);
    }

    /// <summary>
    /// Public way to resume from outside this class. It has the same effect as Escape while paused,
    /// but is not blocked by GameOverBool or TimesUpBool.
    /// </summary>
    public void OnClickResume()
    {
        StartCoroutine(PauseOff());
    }

    /// <summary>
    /// Sets the lock and flashes the attack overlay for 0.05 s, then adds one point of damage, so
    /// the damage icons change only after the flash. The lock is released 1.05 s later. The last
    /// 0.01 s wait runs after the lock is already clear and has no effect on gating.
    /// </summary>
    IEnumerator Attacked()
    {
        AttackedBool = true;
        AttackScreenForeground.SetActive(true);
        yield return new WaitForSeconds(0.05f);
        AttackScreenForeground.SetActive(false);
        HealthPlayer = HealthPlayer + 1;
        yield return new WaitForSeconds(1.05f);
        AttackedBool = false;
        yield return new WaitForSeconds(0.01f);
    }

    /// <summary>
    /// GameOverBool is set first, which blocks all input blocks and stops Update from re-showing
    /// Timer and Score. At 0 s the blood overlay shows and ReloadAnim hides. At 0.5 s GameOver
    /// shows and Score and Timer hide. Score then turns on at 0.75 s, off at 1.0, on at 1.25, off
    /// at 1.5 and on at 1.75. At 2.0 s the value on its Score component is reset to 0.
    /// </summary>
    IEnumerator Death()
    {
        GameOverBool = true;
        GameOver_Blood.SetActive(true);
        ReloadAnim.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        GameOver.SetActive(true);
        Score.SetActive(false);
        Timer.SetActive(false);
        yield return new WaitForSeconds(0.25f);
        Score.SetActive(true);
        yield return new WaitForSeconds(0.25f);
        Score.SetActive(false);
        yield return new WaitForSeconds(0.25f);
        Score.SetActive(true);
        yield return new WaitForSeconds(0.25f);
        Score.SetActive(false);
        yield return new WaitForSeconds(0.25f);
        Score.SetActive(true);
        yield return new WaitForSeconds(0.25f);
        // The reset comes only after the blink sequence, so the final score stays readable while
        // Score is blinking.
        Score.GetComponent<Score>().score = 0;
        yield return new WaitForSeconds(1f);
    }

}
