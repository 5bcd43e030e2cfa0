/*
 * Toggles a pause overlay with Escape or a resume button. It freezes game time by setting
 * Time.timeScale to zero and restores it to one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Pause : MonoBehaviour
{

    public bool PauseBool;
    public GameObject PauseSprite;

    void Update()
    {
        if(Input.GetKeyDown ("escape") && !PauseBool)
        {
            StartCoroutine (PauseOn());
        }

        // Order matters: PauseOff clears PauseBool at once, so if this check came first, the same
        // press would also start PauseOn.
        if(Input.GetKeyDown ("escape") && PauseBool)
        {
            StartCoroutine (PauseOff());
        }

        
    }


   public void OnClickResume()
    {
        
        StartCoroutine (PauseOff());
    }



    IEnumerator PauseOn()
    {
        yield return new WaitForSeconds(0.1f);
            PauseSprite.SetActive(true);
            Time.timeScale = 0f;
            PauseBool = true;
        yield return new WaitForSeconds(0.1f);
    }



    IEnumerator PauseOff()
    {
            PauseSprite.SetActive(false);
            Time.timeScale = 1;
            PauseBool = false;
        yield return new WaitForSeconds(0.1f);
 
    }
}
