/*
 * Drives the two confirmation dialogs of the pause menu. PauseMenuClick and PauseMenuExitClick
 * both hide the pause background and its three buttons. PauseMenuClick then shows the
 * return-to-menu yes/no group, and PauseMenuExitClick shows the exit yes/no group.
 * PauseMenuNoClick restores the pause background and buttons but hides only the return-to-menu
 * group. It leaves the exit group's objects as they are.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour
{

    //Start

    public GameObject MenuPause;

    public GameObject MenuStart;



    //START//   MENU
    //PauseMenu
    public GameObject PauseMenuImage;

    public GameObject PauseMenuResume;
    public GameObject PauseMenuMenu;
    public GameObject PauseYesNoMenu;
    public GameObject PauseYesMenu;
    public GameObject PauseNoMenu;
    public GameObject PauseMenuExit;
    public GameObject PauseYesNoMenuExit;
    public GameObject PauseYesMenuExit;
    public GameObject PauseNoMenuExit;

    public GameObject PauseReloadBlanc;
    public GameObject PauseReloadNoir;



   public void PauseMenuClick()
    {
        PauseMenuImage.SetActive(false);
        PauseMenuResume.SetActive(false);
        PauseMenuMenu.SetActive(false);
        PauseMenuExit.SetActive(false);

        PauseYesNoMenu.SetActive(true);
        PauseYesMenu.SetActive(true);
        PauseNoMenu.SetActive(true);

    }

    public void PauseMenuExitClick()
    {
        PauseMenuImage.SetActive(false);
        PauseMenuResume.SetActive(false);
        PauseMenuMenu.SetActive(false);
        PauseMenuExit.SetActive(false);

        // Exit confirmation uses its own yes/no set, separate from the set shown by
        // PauseMenuClick.
        PauseYesNoMenuExit.SetActive(true);
        PauseYesMenuExit.SetActive(true);
        PauseNoMenuExit.SetActive(true);
    }

    public void PauseMenuNoClick()
    {
        PauseMenuImage.SetActive(true);
        PauseMenuResume.SetActive(true);
        PauseMenuMenu.SetActive(true);
        PauseMenuExit.SetActive(true);

        PauseYesNoMenu.SetActive(false);
        PauseYesMenu.SetActive(false);
        PauseNoMenu.SetActive(false);
    }

}
