/*
 * Returns to the Menu scene through a short transition: LoadLevel starts a coroutine that shows
 * one overlay, swaps it for a second, then loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class EndToMenu : MonoBehaviour
{
    public GameObject ReloadBlanc;
    public GameObject ReloadNoir;
    public void LoadLevel()
    {
        StartCoroutine(ToMenu());
    }
    
    IEnumerator ToMenu()
    {
        ReloadBlanc.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        ReloadBlanc.SetActive(false);
        ReloadNoir.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        // The scene loads about one second after LoadLevel was called.
        SceneManager.LoadScene("Menu");
    }
}
