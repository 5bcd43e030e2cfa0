/*
 * Keeps one randomly chosen event object alive in each of three rows. Each row has a picked flag,
 * a prefab array and a live clone. Update starts the pick coroutine while the flag is false, and
 * starts the destroy coroutine once the clone has deactivated itself. Both coroutines flip the
 * flag before their first yield, so later checks see the change at once. Game over is read every
 * frame from InterfaceCommand.GameOverBool on Interface_Up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RandomPick : MonoBehaviour
{



    /// <summary>
    /// True while row 1 has a clone; whenever it is false, Update spawns a new one.
    /// </summary>
    public bool Event_Picked_Rang_1;
    int index_Rang_1;
    public GameObject[] Event_Rang_1;
    public GameObject CurrentEvent_Rang_1;
    GameObject CurrentEvent_Rang_1_Clone;



    public bool Event_Picked_Rang_2;
    int index_Rang_2;
    public GameObject[] Event_Rang_2;
    public GameObject CurrentEvent_Rang_2;
    GameObject CurrentEvent_Rang_2_Clone;


    public bool Event_Picked_Rang_3;
    int index_Rang_3;
    public GameObject[] Event_Rang_3;
    public GameObject CurrentEvent_Rang_3;
    GameObject CurrentEvent_Rang_3_Clone;

    public GameObject Interface_Up;




    void Update()
    {
        //-------RANG 1--------
        if(Event_Picked_Rang_1 == false)
        {
        StartCoroutine(Pick_Event_Rang_1());
        }
        // The clone field is set in the same step that sets the flag; it reads as null here only
        // once Destroy_Game_Over has destroyed it, and then the row spawns no more.
        if(Event_Picked_Rang_1 == true && CurrentEvent_Rang_1_Clone != null && CurrentEvent_Rang_1_Clone.activeSelf == false)
        {
            StartCoroutine(Destroy_Event_Rang_1());
        }
        //-------RANG 2--------
        if(Event_Picked_Rang_2 == false)
        {
        StartCoroutine(Pick_Event_Rang_2());
        }
        // Same rule as row 1: a clone is replaced only after it deactivates itself.
        if(Event_Picked_Rang_2 == true && CurrentEvent_Rang_2_Clone != null && CurrentEvent_Rang_2_Clone.activeSelf == false)
        {
            StartCoroutine(Destroy_Event_Rang_2());
        }
        //-------RANG 3--------
        if(Event_Picked_Rang_3 == false)
        {
        StartCoroutine(Pick_Event_Rang_3());
        }
        if(Event_Picked_Rang_3 == true && CurrentEvent_Rang_3_Clone != null && CurrentEvent_Rang_3_Clone.activeSelf == false)
        {
            StartCoroutine(Destroy_Event_Rang_3());
        }




        //-----GAMEOVER------
        if(Interface_Up.GetComponent<InterfaceCommand>().GameOverBool == true)
        {
            // Runs every frame while GameOverBool stays true, starting a new coroutine each time.
            StartCoroutine(Destroy_Game_Over());
        }

    }

    //---------------RANG 1--------------
    IEnumerator Pick_Event_Rang_1()
    {
        Event_Picked_Rang_1 = true;

        // The int overload of Random.Range excludes the upper bound, so 4 prefabs give an index
        // from 0 to 3. An empty array makes the indexing below throw.
        index_Rang_1 = Random.Range(0, Event_Rang_1.Length);
        CurrentEvent_Rang_1 = Event_Rang_1[index_Rang_1];
        // The clone, not the prefab, is tracked and later destroyed. It is placed at the world
        // origin and forced active even if the prefab is stored inactive.
        CurrentEvent_Rang_1_Clone = Instantiate (CurrentEvent_Rang_1, new Vector3(0, 0, 0), Quaternion.identity);
        CurrentEvent_Rang_1_Clone.SetActive(true);

        // The wait comes after the spawn, so it delays only the end of the coroutine.
        yield return new WaitForSeconds (0.50f);
    }


    IEnumerator Destroy_Event_Rang_1()
    {
        Destroy(CurrentEvent_Rang_1_Clone, 0);
        // Clearing the flag lets the next Update pick a replacement. Destroy takes effect at the
        // end of the frame, and only then does the clone field compare equal to null.
        Event_Picked_Rang_1 = false;

        yield return new WaitForSeconds (0.50f);
    }

    //---------------RANG 2--------------
    IEnumerator Pick_Event_Rang_2()
    {
        Event_Picked_Rang_2 = true;

        index_Rang_2 = Random.Range(0, Event_Rang_2.Length);
        CurrentEvent_Rang_2 = Event_Rang_2[index_Rang_2];
        CurrentEvent_Rang_2_Clone = Instantiate (CurrentEvent_Rang_2, new Vector3(0, 0, 0), Quaternion.identity);
        CurrentEvent_Rang_2_Clone.SetActive(true);

        yield return new WaitForSeconds (0.50f);
    }


    IEnumerator Destroy_Event_Rang_2()
    {
        Destroy(CurrentEvent_Rang_2_Clone, 0);
        Event_Picked_Rang_2 = false;

        yield return new WaitForSeconds (0.50f);
    }

    //---------------RANG 3--------------
    IEnumerator Pick_Event_Rang_3()
    {
        Event_Picked_Rang_3 = true;

        index_Rang_3 = Random.Range(0, Event_Rang_3.Length);
        CurrentEvent_Rang_3 = Event_Rang_3[index_Rang_3];
        CurrentEvent_Rang_3_Clone = Instantiate (CurrentEvent_Rang_3, new Vector3(0, 0, 0), Quaternion.identity);
        CurrentEvent_Rang_3_Clone.SetActive(true);

        yield return new WaitForSeconds (0.50f);
    }


    IEnumerator Destroy_Event_Rang_3()
    {
        Destroy(CurrentEvent_Rang_3_Clone, 0);
        Event_Picked_Rang_3 = false;

        yield return new WaitForSeconds (0.50f);
    }

    IEnumerator Destroy_Game_Over()
    {
            // The picked flags stay true, so Update neither respawns nor destroys rows after this.
            Destroy(CurrentEvent_Rang_1_Clone, 0);
            Destroy(CurrentEvent_Rang_2_Clone, 0);
            Destroy(CurrentEvent_Rang_3_Clone, 0);

        yield return new WaitForSeconds (0.1f);
    }



}
