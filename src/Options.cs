/*
 * Swaps between the start menu and options menu panels by setting their active state from button
 * clicks.
 */
using UnityEngine;

public class Options : MonoBehaviour
{

    public GameObject MenuStart;
    public GameObject MenuOptions;


    public void OptionsClick()
    {
        MenuStart.SetActive(false);
        MenuOptions.SetActive(true);
    }

    public void BackOptionsClick()
    {
        MenuStart.SetActive(true);
        MenuOptions.SetActive(false);
    }



}
