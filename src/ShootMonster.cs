/*
 * On left click, checks the collider under the mouse. If its tag is Monster, spawns an impact
 * there for a tenth of a second.
 */
using UnityEngine;

public class ShootMonster : MonoBehaviour
{
    public bool ShootingMonster;

    public GameObject Impact;




    void Update()
    {
       if(Input.GetMouseButtonDown(0)) {

            Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // With a zero direction, the raycast returns a collider that contains the start point.
            RaycastHit2D hit = Physics2D.Raycast(mousePos,Vector2.zero);

            if(hit.collider != null && hit.collider.tag == "Monster")
            {
            GameObject Impact_Go = Instantiate(Impact, new Vector3(mousePos.x, mousePos.y, 10), Quaternion.identity);
            Debug.Log("PEW PEW PEW" + hit.transform.name);
            Destroy(Impact_Go, 0.1f);
            }


       }



    }
}
