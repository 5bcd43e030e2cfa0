/*
 * Button handlers that swap between the options panel and the tutorial panel, leaving one of them
 * visible.
 */
using UnityEngine;

public class Tuto : MonoBehaviour
{
    public GameObject MenuOptions;
    public GameObject MenuTuto;

    public void TutoClick ()
    {
        MenuOptions.SetActive(false);
        MenuTuto.SetActive(true);
    }

    public void BackTutoClick()
    {
        MenuOptions.SetActive(true);
        MenuTuto.SetActive(false);
    }
}
