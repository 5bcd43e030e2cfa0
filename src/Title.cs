/*
 * On start, hides the title menu and turns on the camera's MouseCursor and AudioSource components.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Title : MonoBehaviour
{
    public GameObject MenuTitle;
    public GameObject Camera;

    void Start ()
    {
        MenuTitle.SetActive(false);
        Camera.GetComponent<MouseCursor>().enabled = true;
        Camera.GetComponent<AudioSource>().enabled = true;
    }
}
