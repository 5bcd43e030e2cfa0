/*
 * Swaps between the options and sound menu panels by setting their active state from button
 * clicks.
 */
using UnityEngine;

public class Sound : MonoBehaviour
{

    public GameObject MenuOptions;
    public GameObject MenuSound;

    public void SoundClick()
    {
        MenuOptions.SetActive(false);
        MenuSound.SetActive(true);
    }

    public void BackSoundClick()
    {
        MenuOptions.SetActive(true);
        MenuSound.SetActive(false);
    }
}
