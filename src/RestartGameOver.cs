/*
 * Runs while enabled on game over. Each frame it disables the InterfaceCommand component,
 * deactivates the event picker and stops the corridor animator. One second later it shows the
 * game-over button and prompt. Clicking that button fades through two overlay layers and then
 * loads the Menu scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class RestartGameOver : MonoBehaviour
{
    public GameObject InterfaceCommand;
    public GameObject ReloadBlanc;
    public GameObject ReloadNoir;
    public GameObject RandomPickEvent;
    public GameObject Corridor;
    public GameObject GameOverButton;
    public GameObject PressShoot;

    void Update()
    {
        InterfaceCommand.GetComponent<InterfaceCommand>().enabled = false;
        RandomPickEvent.SetActive(false);
        Corridor.GetComponent<Animator>().enabled = false;
        // A new coroutine starts every frame, so each one re-activates the button a second after
        // its own start.
        StartCoroutine(GameOverButtonFunction());




    }


    public void GameOverClick()
    {
        StartCoroutine (GameOverToMenu());
    }


     IEnumerator GameOverButtonFunction()
    {
        yield return new WaitForSeconds(1f);
            GameOverButton.SetActive(true);
            PressShoot.SetActive(true);
    }



    IEnumerator GameOverToMenu()
    {
        yield return new WaitForSeconds(0.25f);
            ReloadBlanc.SetActive(true);
        yield return new WaitForSeconds(0.35f);
            ReloadNoir.SetActive(true);
        yield return new WaitForSeconds(0.35f);
            SceneManager.LoadScene("Menu");
    }
}
