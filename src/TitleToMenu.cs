using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Scene loaders that animation events call by name; the methods are private and take no arguments.
/// </summary>
public class TitleToMenu : MonoBehaviour
{
    void LoadLevel ()
    {
        SceneManager.LoadScene("Menu");
    }

    void LoadLevel2()
    {
        SceneManager.LoadScene("Anim_Title");
    }
}
