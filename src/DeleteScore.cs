/*
 * Pressing F8 overwrites the saved high score in PlayerPrefs and this component's copy with a
 * fixed value, then saves.
 */
using UnityEngine;

public class DeleteScore : MonoBehaviour
{
    public float highscore;
    void Update()
    {
        if (Input.GetKeyDown("f8"))
        {
            PlayerPrefs.SetFloat("savedscore", 123456);
            highscore = 123456;
            PlayerPrefs.Save();
            Debug.Log("CHE");
        }
    }
}
