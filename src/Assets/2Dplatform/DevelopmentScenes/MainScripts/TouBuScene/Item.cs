/*
 * Records which key and clear items the object carrying this script has touched. The flags are
 * static, so they outlive this instance, and Pedestal and BossGekiha read and clear them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Item : MonoBehaviour
{

    /// <summary>
    /// Public, but Start replaces each one with the object found by name; Pedestal reads these
    /// through GetComponent&lt;Item&gt;() on its own object.
    /// </summary>
    public GameObject tutokeyitem;
    public GameObject footkeyitem;
    public GameObject armkeyitem;
    public GameObject brainkeyitem;
    public GameObject footclearitem;
    public GameObject armclearitem;

    /// <summary>
    /// Static, so the values carry over across scene loads until another script clears them.
    /// </summary>
    public static bool isGetTutoKeyItem;
    public static bool isGetFootKeyItem;
    public static bool isGetArmKeyItem;
    public static bool isGetBrainKeyItem;
    public static bool isGetFootClearItem;
    public static bool isGetArmClearItem;

    // Start is called before the first frame update
    void Start()
    {
        tutokeyitem = GameObject.Find("TutoKeyItem");
        footkeyitem = GameObject.Find("FootKeyItem");
        armkeyitem = GameObject.Find("ArmKeyItem");
        brainkeyitem = GameObject.Find("BrainKeyItem");
        footclearitem = GameObject.Find("FootClearItem");
        armclearitem = GameObject.Find("ArmClearItem");

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// If a named object was absent, its field is null and its test never matches, and touching one
    /// object sets only its own flag.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject == tutokeyitem)
        {
            isGetTutoKeyItem = true;
            Debug.Log("チュートリアルかぎ");
        }
        if (collision.gameObject == footkeyitem)
        {
            isGetFootKeyItem = true;
            Debug.Log("足かぎ");
        }
        if (collision.gameObject == armkeyitem)
        {
            isGetArmKeyItem = true;
        }
        if (collision.gameObject == brainkeyitem)
        {
            isGetBrainKeyItem = true;
        }
        if (collision.gameObject == footclearitem)
        {
            isGetFootClearItem = true;
        }
        if (collision.gameObject == armclearitem)
        {
            isGetArmClearItem = true;
        }
    }
}
