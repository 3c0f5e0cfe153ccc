/*
 * Shows the player's remaining hearts by toggling five heart objects and keeps the count in a
 * static field.
 */
using UnityEngine;

public class ShowHeart : MonoBehaviour
{
    public GameObject[] Heart = new GameObject[5];
    public static int Heartnum = 5;

    // Use this for initialization
    void Start()
    {
        Heartnum = 5;
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void ChangeHeartNum(int num)
    {

        // Precondition: num from 0 to 5, with all five slots of Heart assigned.
        for (int i = 0; i < 5; i++)
        {
            Heart[i].SetActive(false);
        }

        for (int i = 0; i < num; i++)
        {
            Heart[i].SetActive(true);
        }

        Heartnum = num;

    }
}
