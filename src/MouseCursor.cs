/*
 * Replaces the cursor at startup with a software-drawn texture whose hot spot sits at its centre.
 */
using UnityEngine;

public class MouseCursor : MonoBehaviour
{

    public Texture2D cursorTexture;
    public Vector2 cursorHotSpot;

    void Start()
    {
            cursorHotSpot = new Vector2(cursorTexture.width/2,cursorTexture.height/2);
            Cursor.visible = true;
            Cursor.SetCursor(cursorTexture,cursorHotSpot,CursorMode.ForceSoftware);
    }



}
