/*
 * Stores music and sound-effect settings in PlayerPrefs under Music and Sfx as 1 or 0, and shows
 * the matching button of each pair. Start restores the buttons from the stored values, and each
 * click handler swaps its pair and writes the new value.
 */
using UnityEngine;

public class SoundOptions : MonoBehaviour
{


    



        public GameObject Music_On_Button;
        public GameObject Music_Off_Button;

        public GameObject Sfx_On_Button;
        public GameObject Sfx_Off_Button;




       private void Start()
        {
            // A value above zero shows the off button. A missing key reads as 0, which shows the
            // on button.
            if(PlayerPrefs.GetInt("Music") > 0)
            {
                Music_On_Button.SetActive(false);
                Music_Off_Button.SetActive(true);
            }

			// For an int, > 0 and < 1 cover every value, so exactly one branch runs.
			if(PlayerPrefs.GetInt("Music") < 1)
            {
				Music_On_Button.SetActive(true);
                Music_Off_Button.SetActive(false);
            }




            if(PlayerPrefs.GetInt("Sfx") > 0)
            {
                Sfx_On_Button.SetActive(false);
                Sfx_Off_Button.SetActive(true);
            }

            if(PlayerPrefs.GetInt("Sfx") < 1)
            {
                Sfx_On_Button.SetActive(true);
                Sfx_Off_Button.SetActive(false);
            }
        }



    public void MusicOnClick()
    {
        Music_On_Button.SetActive (false);
        Music_Off_Button.SetActive (true);

        PlayerPrefs.SetInt("Music", 1);
    }

    public void MusicOffClick()
    {
        Music_On_Button.SetActive  (true);
        Music_Off_Button.SetActive (false);

        PlayerPrefs.SetInt("Music", 0);
    }



    public void SfxOnClick()
    {
        Sfx_On_Button.SetActive (false);
        Sfx_Off_Button.SetActive (true);

        PlayerPrefs.SetInt("Sfx", 1);
    }

    public void SfxOffClick()
    {
        Sfx_On_Button.SetActive  (true);
        Sfx_Off_Button.SetActive (false);

        PlayerPrefs.SetInt("Sfx", 0);
    }






}
