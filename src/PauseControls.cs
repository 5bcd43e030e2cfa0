/*
 * Switches the pause screen between its menu and a controls view from button clicks.
 * PauseControlsClick turns off the pause menu background and its four buttons, and turns on the
 * controls image and its back button. PauseControlsBackClick sets each of those seven objects to
 * the opposite state, so the two calls undo each other.
 */
using UnityEngine;

public class PauseControls : MonoBehaviour
{

    public GameObject PauseMenu;

    public GameObject PauseMenuResume;
    public GameObject PauseMenuControls;
    public GameObject PauseMenuMenu;
    public GameObject PauseMenuExit;

    public GameObject PauseControlsImage;
    public GameObject PauseControlsBack;

    public void PauseControlsClick()
    {
        PauseMenu.SetActive(false);
        PauseMenuResume.SetActive(false);
        PauseMenuControls.SetActive(false);
        PauseMenuMenu.SetActive(false);
        PauseMenuExit.SetActive(false);
        PauseControlsImage.SetActive(true);
        PauseControlsBack.SetActive(true);
        
    }

    public void PauseControlsBackClick()
    {
        PauseMenu.SetActive(true);
        PauseMenuResume.SetActive(true);
        PauseMenuControls.SetActive(true);
        PauseMenuMenu.SetActive(true);
        PauseMenuExit.SetActive(true);
        PauseControlsImage.SetActive(false);
        PauseControlsBack.SetActive(false);
    }

}
