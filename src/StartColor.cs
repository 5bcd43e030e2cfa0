/*
 * Each frame, this resets the sprite tint when the InterfaceCommand is not shooting. It then
 * spawns short-lived score and pickup popups at this object's position, based on values read from
 * the HealthMonster on this object or an ancestor. The score popup is chosen by matching the
 * parent's name against instantiated monster names grouped by colour, and each group has its own
 * HealthMonsterCount value and prefab. Every popup is guarded by a bool that is set in the same
 * step that spawns it, so each fires at most once while that bool stays true. Nothing here resets
 * those bools. Popups are placed at z = 10 and destroyed after 0.35 seconds.
 */
using UnityEngine;

public class StartColor : MonoBehaviour
{
    /// <summary>
    /// Read every frame: its Shooting flag decides whether the tint is reset, and its Grenade_UI_01
    /// and Health_01 objects are checked in the pickup blocks.
    /// </summary>
    public InterfaceCommand InterfaceCommand;

    public GameObject ScoreCent;
    /// <summary>
    /// Latch shared by the three Bleu branches, so only one ScoreCent popup spawns per component
    /// while it stays true. The other score bools do the same for the Vert, Orange and Rouge
    /// groups.
    /// </summary>
    public bool ScoreCentBool;
    public GameObject ScoreDeuxCent;
    public bool ScoreDeuxCentBool;
    public GameObject ScoreTroisCent;
    public bool ScoreTroisCentBool;
    public GameObject ScoreQuatreCent;
    public bool ScoreQuatreCentBool;

    public GameObject Pickedup_Grenade;
    /// <summary>
    /// The pickup latches follow the same pattern: each is set to true when its popup spawns, so
    /// later frames skip that block.
    /// </summary>
    public bool PickedUp_Grenade_Bool;

    public GameObject Pickedup_Health;
    public bool PickedUp_Health_Bool;

    public GameObject Pickedup_Time;
    public bool PickedUp_Time_Bool;

    public GameObject Pickedup_Multi;
    public bool PickedUp_Multi_Bool;

    private void Update ()
    {
        // Any tint applied while shooting is cleared back to opaque white on the first frame
        // Shooting is false. This needs a SpriteRenderer on this object.
        if (InterfaceCommand.Shooting == false)
        {
            gameObject.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
        }
        // Instantiated objects get the (Clone) suffix on their names, so only a parent whose name
        // was set that way matches here. This needs a parent transform and a HealthMonster on this
        // object or above it. Example: a Monster_02_Bleu(Clone) parent whose count reaches 1
        // spawns ScoreCent once.
        if (transform.parent.name == "Monster_01_Bleu(Clone)" && gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount == 1 && ScoreCentBool == false)
        {
            ScoreCentBool = true;
            // z is fixed at 10 regardless of this object's depth, and the 0.35 second Destroy
            // delay sets how long the popup stays on screen.
            GameObject Score_Instantiate = Instantiate(ScoreCent, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 10), Quaternion.identity);
            Destroy(Score_Instantiate, 0.35f);
        }
        if (transform.parent.name == "Monster_02_Bleu(Clone)" && gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount == 1 && ScoreCentBool == false)
        {
            ScoreCentBool = true;
            GameObject Score_Instantiate = Instantiate(ScoreCent, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 10), Quaternion.identity);
            Destroy(Score_Instantiate, 0.35f);
        }
        if (transform.parent.name == "Monster_03_Bleu(Clone)" && gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount == 1 && ScoreCentBool == false)
        {
            ScoreCentBool = true;
            GameObject Score_Instantiate = Instantiate(ScoreCent, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 10), Quaternion.identity);
            Destroy(Score_Instantiate, 0.35f);
        }
        // Vert monsters use count 2 and ScoreDeuxCent. The count must equal the value exactly on
        // some frame, because a jump past it between frames is never caught.
        if (transform.parent.name == "Monster_01_Vert(Clone)" && gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount == 2 && ScoreDeuxCentBool == false)
        {
            ScoreDeuxCentBool = true;
            GameObject Score_Instantiate = Instantiate(ScoreDeuxCent, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 10), Quaternion.identity);
            Destroy(Score_Instantiate, 0.35f);
        }
        if (transform.parent.name == "Monster_02_Vert(Clone)" && gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount == 2 && ScoreDeuxCentBool == false)
        {
            ScoreDeuxCentBool = true;
            GameObject Score_Instantiate = Instantiate(ScoreDeuxCent, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 10), Quaternion.identity);
            Destroy(Score_Instantiate, 0.35f);
        }
        if (transform.parent.name == "Monster_03_Vert(Clone)" && gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount == 2 && ScoreDeuxCentBool == false)
        {
            ScoreDeuxCentBool = true;
            GameObject Score_Instantiate = Instantiate(ScoreDeuxCent, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 10), Quaternion.identity);
            Destroy(Score_Instantiate, 0.35f);
        }
        // Orange monsters use count 3 and ScoreTroisCent.
        if (transform.parent.name == "Monster_01_Orange(Clone)" && gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount == 3 && ScoreTroisCentBool == false)
        {
            ScoreTroisCentBool = true;
            GameObject Score_Instantiate = Instantiate(ScoreTroisCent, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 10), Quaternion.identity);
            Destroy(Score_Instantiate, 0.35f);
        }
        if (transform.parent.name == "Monster_02_Orange(Clone)" && gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount == 3 && ScoreTroisCentBool == false)
        {
            ScoreTroisCentBool = true;
            GameObject Score_Instantiate = Instantiate(ScoreTroisCent, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 10), Quaternion.identity);
            Destroy(Score_Instantiate, 0.35f);
        }
        if (transform.parent.name == "Monster_03_Orange(Clone)" && gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount == 3 && ScoreTroisCentBool == false)
        {
            ScoreTroisCentBool = true;
            GameObject Score_Instantiate = Instantiate(ScoreTroisCent, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 10), Quaternion.identity);
            Destroy(Score_Instantiate, 0.35f);
        }
        // Rouge monsters use count 4 and ScoreQuatreCent.
        if (transform.parent.name == "Monster_01_Rouge(Clone)" && gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount == 4 && ScoreQuatreCentBool == false)
        {
            ScoreQuatreCentBool = true;
            GameObject Score_Instantiate = Instantiate(ScoreQuatreCent, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 10), Quaternion.identity);
            Destroy(Score_Instantiate, 0.35f);
        }
        if (transform.parent.name == "Monster_02_Rouge(Clone)" && gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount == 4 && ScoreQuatreCentBool == false)
        {
            ScoreQuatreCentBool = true;
            GameObject Score_Instantiate = Instantiate(ScoreQuatreCent, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 10), Quaternion.identity);
            Destroy(Score_Instantiate, 0.35f);
        }
        if (transform.parent.name == "Monster_03_Rouge(Clone)" && gameObject.GetComponentInParent<HealthMonster>().HealthMonsterCount == 4 && ScoreQuatreCentBool == false)
        {
            ScoreQuatreCentBool = true;
            GameObject Score_Instantiate = Instantiate(ScoreQuatreCent, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 10), Quaternion.identity);
            Destroy(Score_Instantiate, 0.35f);
        }

        // Both branches do the same thing, so the grenade UI state does not change the outcome.
        if (gameObject.GetComponentInParent<HealthMonster>().HealthItemGrenadeCount == 1 && PickedUp_Grenade_Bool == false)
        {
            if (InterfaceCommand.Grenade_UI_01.activeSelf == false)
            {
                PickedUp_Grenade_Bool = true;
                GameObject BonusPickup = Instantiate(Pickedup_Grenade, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 10), Quaternion.identity);
                Destroy(BonusPickup, 0.35f);
            }
            else
            {
                PickedUp_Grenade_Bool = true;
                GameObject BonusPickup = Instantiate(Pickedup_Grenade, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 10), Quaternion.identity);
                Destroy(BonusPickup, 0.35f);
            }
            
        }

        // Together with the block below, any HealthItemHealthCount of 1 or more spawns the health
        // popup once. Whichever block runs first sets the latch, and the other is then skipped.
        if (gameObject.GetComponentInParent<HealthMonster>().HealthItemHealthCount == 1 && PickedUp_Health_Bool == false)
        {
            // As with the grenade, both branches are identical, so the state of Health_01 does not
            // change which popup appears.
            if (InterfaceCommand.Health_01.activeSelf == false)
            {
                PickedUp_Health_Bool = true;
                GameObject BonusPickup = Instantiate(Pickedup_Health, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 10), Quaternion.identity);
                Destroy(BonusPickup, 0.35f);
            }
            else
            {
                PickedUp_Health_Bool = true;
                GameObject BonusPickup = Instantiate(Pickedup_Health, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 10), Quaternion.identity);
                Destroy(BonusPickup, 0.35f);
            }
            
        }

        if (gameObject.GetComponentInParent<HealthMonster>().HealthItemHealthCount > 1 && PickedUp_Health_Bool == false)
        {
            PickedUp_Health_Bool = true;
            GameObject BonusPickup = Instantiate(Pickedup_Health, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 10), Quaternion.identity);
            Destroy(BonusPickup, 0.35f);
        }

        // The time and multi pickups fire only on a count of exactly 1; unlike health, values
        // above 1 spawn nothing.
        if (gameObject.GetComponentInParent<HealthMonster>().HealthItemTimeCount == 1 && PickedUp_Time_Bool == false)
        {
            PickedUp_Time_Bool = true;
            GameObject BonusPickup = Instantiate(Pickedup_Time, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 10), Quaternion.identity);
            Destroy(BonusPickup, 0.35f);
        }

        if (gameObject.GetComponentInParent<HealthMonster>().HealthItemMultiCount == 1 && PickedUp_Multi_Bool == false)
        {
            PickedUp_Multi_Bool = true;
            GameObject BonusPickup = Instantiate(Pickedup_Multi, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 10), Quaternion.identity);
            Destroy(BonusPickup, 0.35f);
        }
    }
}
