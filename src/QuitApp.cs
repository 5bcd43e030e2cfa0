/*
 * Closes the exit confirmation dialog and restores the pause background and its three buttons, or
 * quits the application on confirm.
 */
using UnityEngine;

public class QuitApp : MonoBehaviour
{

    public GameObject PauseMenuImage;

    public GameObject PauseMenuResume;
    public GameObject PauseMenuMenu;
    public GameObject PauseMenuExit;

    public GameObject PauseYesNoMenuExit;
    public GameObject PauseYesMenuExit;
    public GameObject PauseNoMenuExit;
    



   public void PauseExitNoClick()
    {
        PauseMenuImage.SetActive(true);
        PauseMenuResume.SetActive(true);
        PauseMenuMenu.SetActive(true);
        PauseMenuExit.SetActive(true);

        PauseYesNoMenuExit.SetActive(false);
        PauseYesMenuExit.SetActive(false);
        PauseNoMenuExit.SetActive(false);
    }

    public void Quit()
    {
        // Application.Quit has no effect in the Unity editor or in web builds.
        Application.Quit();
    }

}
