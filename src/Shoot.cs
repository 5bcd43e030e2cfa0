/*
 * Moves an impact marker to follow the mouse and fires a shot on left click, which hides Balle_10
 * and starts a reload. A click counts only while Rechargement is false and Balle_10 is active.
 * Reload sets Rechargement true at once and shows the reload animation half a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Shoot : MonoBehaviour
{

    public bool Rechargement;
    public GameObject Impact;
    
    public GameObject Balle_01;
    public GameObject Balle_02;
    public GameObject Balle_03;
    public GameObject Balle_04;
    public GameObject Balle_05;
    public GameObject Balle_06;
    public GameObject Balle_07;
    public GameObject Balle_08;
    public GameObject Balle_09;
    public GameObject Balle_10;

    public GameObject ReloadAnim;

    void Update()
    {
        

        // The z of 10 sets how far in front of the camera the screen point is placed in the world.
        Vector3 Pointeur = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,10));

        Impact.transform.position = Pointeur;

        if (Input.GetMouseButtonDown(0) && Rechargement == false && Balle_10.activeSelf == true)
        {
            StartCoroutine(Pew());

            Balle_10.SetActive(false);

            StartCoroutine(Reload());
        }
    }




    IEnumerator Pew()
    {
        Impact.SetActive(true);

        yield return new WaitForSeconds (0.125f);

            Impact.SetActive(false);

        yield return new WaitForSeconds (0.125f);

    }

    IEnumerator Reload()
    {
        Rechargement = true;
        yield return new WaitForSeconds (0.5f);
            ReloadAnim.SetActive(true);
    }


}
