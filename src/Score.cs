/*
 * Displays the score as digit objects. Each frame it destroys the previous digit instances and
 * creates number prefabs, one per field transform, as children of those fields.
 */
using UnityEngine;

public class Score : MonoBehaviour
{

    public float score;


    public GameObject[] number;
    public Transform[] field;

    private GameObject[] activeobj;



    void Start()
    {
        // One slot per field; Print fills slot i and clear destroys it.
        activeobj = new GameObject[field.Length];
        setValue((int)score);
    }




    void Update()
    {
        clear();
        setValue((int)score);
        // The clamp runs after drawing, so a larger score is drawn for one frame before it is
        // capped.
        if(score >= 999999)
        {
            score = 999999;
        }
    }




    void clear()
    {
        for (int i = 0; i < field.Length; i++)
        {
            Destroy(activeobj[i]);
        }
    }

    void setValue(int score)
    {
        // place is 1, 10, 100..., so field i shows digit i counted from the right. For 4725: i=0
        // gives 5, i=1 gives 2, i=2 gives 7.
        int place = 1;
        for (int i = 0; i < field.Length; i++)
        {
           int digit = score / place % 10;
           Print(i, digit, i);
            place *= 10;

        }
    }

    void Print(int activeObj, int digit, int field)
    {
        // number must hold prefabs for digits 0 to 9, indexed by digit.
        activeobj[activeObj] = Instantiate(number[digit], this.field[field].position, this.field[field].rotation);
        activeobj[activeObj].name = this.field[field].name;
        activeobj[activeObj].transform.parent = this.field[field];
    }

}
