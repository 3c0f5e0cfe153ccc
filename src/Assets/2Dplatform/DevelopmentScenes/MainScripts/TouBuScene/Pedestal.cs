/*
 * Places a carried item on its pedestal. On collision with a named pedestal while the matching
 * Item flag is set, it sets that pedestal's PlayerManager flag and plays the pedestal sound. It
 * then moves the item object onto the pedestal, clears all six Item flags and sets
 * PlayerController.flg to false. The brain key and arm clear pedestals pick the full yellow
 * background only if the other of that pair is already done, and half yellow otherwise. The foot
 * clear pedestal always picks full yellow.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Pedestal : MonoBehaviour
{
    private GameObject tutokeypedestal;
    private GameObject footkeypedestal;
    private GameObject armkeypedestal;
    private GameObject brainkeypedestal;
    private GameObject footclearpedestal;
    private GameObject armclearpedestal;

    private SoundManager sm;
    private BGManager bgmng;
    // Start is called before the first frame update
    void Start()
    {
        // Each pedestal is found by name once at Start; a missing one leaves its field null, so
        // its branch can never fire.
        tutokeypedestal = GameObject.Find("TutoKeyPedestal");
        footkeypedestal = GameObject.Find("FootKeyPedestal");
        armkeypedestal = GameObject.Find("ArmKeyPedestal");
        brainkeypedestal = GameObject.Find("BrainKeyPedestal");
        footclearpedestal = GameObject.Find("FootClearPedestal");
        armclearpedestal = GameObject.Find("ArmClearPedestal");

        // Both objects must exist in the scene, because every placement plays a sound and three
        // placements also change the background.
        sm = GameObject.Find("SoundManager").GetComponent<SoundManager>();
        bgmng = GameObject.Find("BGManager").GetComponent<BGManager>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject == tutokeypedestal && Item.isGetTutoKeyItem)
        {
            PlayerManager.isTutoDoor = true;
            sm.SEPlay("台座");
            Debug.Log("チュートリアルドア空いた");
            // Assumes this same object has an Item component whose tutokeyitem field points at the
            // carried key.
            GameObject keyitem = this.GetComponent<Item>().tutokeyitem;
            // Parenting makes the item follow the pedestal, and local (0,1) places it one unit
            // above the pedestal's origin in the pedestal's own space.
            keyitem.transform.parent = collision.gameObject.transform;
            keyitem.transform.localPosition = new Vector2(0.0f, 1.0f);
            keyitem.tag = "Untagged";
            // All six flags are cleared, not only the one just used, so after any placement every
            // Item pickup flag reads false.
            Item.isGetArmKeyItem = false;
            Item.isGetBrainKeyItem = false;
            Item.isGetFootClearItem = false;
            Item.isGetFootKeyItem = false;
            Item.isGetTutoKeyItem = false;
            Item.isGetArmClearItem = false;
            PlayerController.flg = false;
        }
        if (collision.gameObject == footkeypedestal && Item.isGetFootKeyItem)
        {
            PlayerManager.isFootDoor = true;
            sm.SEPlay("台座");
            Debug.Log("足から腕に行けるようになった");
            GameObject keyitem = this.GetComponent<Item>().footkeyitem;
            keyitem.transform.parent = collision.gameObject.transform;
            keyitem.transform.localPosition = new Vector2(0.0f, 1.0f);
            keyitem.tag = "Untagged";
            Item.isGetArmKeyItem = false;
            Item.isGetBrainKeyItem = false;
            Item.isGetFootClearItem = false;
            Item.isGetFootKeyItem = false;
            Item.isGetTutoKeyItem = false;
            Item.isGetArmClearItem = false;
            PlayerController.flg = false;
        }
        if (collision.gameObject == armkeypedestal && Item.isGetArmKeyItem)
        {
            PlayerManager.isArmDoor = true;
            sm.SEPlay("台座");
            GameObject keyitem = this.GetComponent<Item>().armkeyitem;
            keyitem.transform.parent = collision.gameObject.transform;
            keyitem.transform.localPosition = new Vector2(0.0f, 1.0f);
            keyitem.tag = "Untagged";
            Debug.Log("腕空いた");
            Item.isGetArmKeyItem = false;
            Item.isGetBrainKeyItem = false;
            Item.isGetFootClearItem = false;
            Item.isGetFootKeyItem = false;
            Item.isGetTutoKeyItem = false;
            Item.isGetArmClearItem = false;
            PlayerController.flg = false;
        }
        if (collision.gameObject == brainkeypedestal && Item.isGetBrainKeyItem)
        {
            PlayerManager.isBrainDoor = true;
            sm.SEPlay("台座");
            GameObject keyitem = this.GetComponent<Item>().brainkeyitem;
            keyitem.transform.parent = collision.gameObject.transform;
            keyitem.transform.localPosition = new Vector2(0.0f, 1.0f);
            keyitem.tag = "Untagged";
            Debug.Log("脳治った");
            // Example: if the arm clear was placed earlier, the brain key gives full yellow. If
            // the brain key comes first, it gives half yellow, and the later arm clear placement
            // raises it to full yellow.
            if (PlayerManager.isArmClear)
            {
                bgmng.YellowChange();
            }
            else
            {
                bgmng.HalfYellowChange();
            }
            Item.isGetArmKeyItem = false;
            Item.isGetBrainKeyItem = false;
            Item.isGetFootClearItem = false;
            Item.isGetFootKeyItem = false;
            Item.isGetTutoKeyItem = false;
            Item.isGetArmClearItem = false;
            PlayerController.flg = false;
        }
        if (collision.gameObject == footclearpedestal && Item.isGetFootClearItem)
        {
            PlayerManager.isFootClear = true;
            sm.SEPlay("台座");
            GameObject keyitem = this.GetComponent<Item>().footclearitem;
            keyitem.transform.parent = collision.gameObject.transform;
            keyitem.transform.localPosition = new Vector2(0.0f, 1.0f);
            keyitem.tag = "Untagged";
            Debug.Log("足治った");
            // Unlike the brain and arm branches, this one switches to full yellow whatever the
            // other flags are.
            bgmng.YellowChange();
            Item.isGetArmKeyItem = false;
            Item.isGetBrainKeyItem = false;
            Item.isGetFootClearItem = false;
            Item.isGetFootKeyItem = false;
            Item.isGetTutoKeyItem = false;
            Item.isGetArmClearItem = false;
            PlayerController.flg = false;
        }
        if (collision.gameObject == armclearpedestal && Item.isGetArmClearItem)
        {
            PlayerManager.isArmClear = true;
            sm.SEPlay("台座");
            Debug.Log("腕治った");
            GameObject keyitem = this.GetComponent<Item>().armclearitem;
            keyitem.transform.parent = collision.gameObject.transform;
            keyitem.transform.localPosition = new Vector2(0.0f, 1.0f);
            keyitem.tag = "Untagged";
            // Mirrors the brain key branch, so placing the two in either order ends on YellowBG.
            if (PlayerManager.isBrainDoor)
            {
                bgmng.YellowChange();
            }
            else
            {
                bgmng.HalfYellowChange();
            }
            Item.isGetArmKeyItem = false;
            Item.isGetBrainKeyItem = false;
            Item.isGetFootClearItem = false;
            Item.isGetFootKeyItem = false;
            Item.isGetTutoKeyItem = false;
            Item.isGetArmClearItem = false;
            PlayerController.flg = false;
        }
    }
}
