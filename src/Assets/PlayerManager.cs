/*
 * Holds static door and clear flags for the tutorial, foot, arm and brain stages that other
 * scripts read and set without a reference.
 */
using UnityEngine;

public class PlayerManager : MonoBehaviour
{
    public static bool isTutoDoor;
    public static bool isFootDoor;
    public static bool isFootClear;
    public static bool isArmDoor;
    public static bool isArmClear;
    public static bool isBrainDoor;

    // Use this for initialization
    void Start()
    {
        // Start resets every flag, so progress clears when this object starts.
        isTutoDoor = false;
        isFootDoor = false;
        isFootClear = false;
        isArmDoor = false;
        isArmClear = false;
        isBrainDoor = false;
    }

    // Update is called once per frame
    void Update()
    {


    }
}
