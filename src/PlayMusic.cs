/*
 * Holds a Camera object reference; Update runs every frame but takes no action.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayMusic : MonoBehaviour
{

    public GameObject Camera;

    void Update()
    {

    }
}
