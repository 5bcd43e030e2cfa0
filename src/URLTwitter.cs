/*
 * Opens the configured Url string through Application.OpenURL when Open is called.
 */
using UnityEngine;

public class URLTwitter : MonoBehaviour
{
    public string Url;

    public void Open()
    {
        Application.OpenURL(Url);
    }
}
