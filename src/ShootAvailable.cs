/*
 * Each frame while enabled, enables InterfaceCommand, hides the start menu, shows the cursor and
 * activates the event picker.
 */
using UnityEngine;

public class ShootAvailable : MonoBehaviour
{

    public GameObject Interface_Up;
    public GameObject MenuStart;

    public GameObject RandomPickEvent;

    void Update()
    {
        Interface_Up.GetComponent<InterfaceCommand>().enabled = true;
        MenuStart.SetActive(false);
        Cursor.visible = true;

        RandomPickEvent.SetActive(true);

    }

}
