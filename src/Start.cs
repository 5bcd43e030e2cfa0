/*
 * The start click enables the animators on MenuStart and OuverturePortes, hides the cursor and
 * deactivates Highscore.
 */
using UnityEngine;

public class Start : MonoBehaviour
{

    public GameObject MenuStart;
    public GameObject OuverturePortes;
    public GameObject Highscore;

    public void StartClick()
    {
        MenuStart.GetComponent<Animator>().enabled = true;
        OuverturePortes.GetComponent<Animator>().enabled = true;

        Cursor.visible = false;

        this.Highscore.SetActive(false);
    }

}
