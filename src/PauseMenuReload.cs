/*
 * After a confirmation click, restores normal time, hides the cursor, shows two overlay layers in
 * turn and loads the Menu scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenuReload : MonoBehaviour
{

    public GameObject PauseReloadBlanc;
    public GameObject PauseReloadNoir;

   public void PauseMenuYesClick()
    {
        StartCoroutine (ReloadGame());
    }



    IEnumerator ReloadGame()
    {
            // Reset before waiting because WaitForSeconds uses scaled time; at timeScale zero the
            // coroutine would never resume.
            Time.timeScale = 1;

        yield return new WaitForSeconds(0.125f);

            Cursor.visible = false;
            PauseReloadBlanc.SetActive(true);
        yield return new WaitForSeconds(0.35f);
            PauseReloadNoir.SetActive(true);
        yield return new WaitForSeconds(0.35f);
            SceneManager.LoadScene("Menu");
    }

}
