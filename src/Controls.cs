/*
 * Swaps two menu panels, showing the controls panel in place of the options panel and back again.
 */
using UnityEngine;

public class Controls : MonoBehaviour
{
    public GameObject MenuOptions;
    public GameObject MenuControls;
    public void ControlsClick()
    {
        MenuOptions.SetActive(false);
        MenuControls.SetActive(true);
    }
    public void BackControlsClick()
    {
        MenuOptions.SetActive(true);
        MenuControls.SetActive(false);
    }
}
