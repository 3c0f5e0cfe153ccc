/*
 * Tracks the boss's remaining hits and pushes each new count to the ShowHeart display. Every
 * collision with an object tagged BossTama counts as one hit. When the count reaches zero, Update
 * removes this component and clears six PlayerManager flags and six Item flags. It then loads one
 * of four room scenes. The room is picked from the PlayerManager flags as they stand before that
 * reset, so the branch tests read them before any flag is cleared.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BossGekiha : MonoBehaviour
{

    /// <summary>
    /// Starts at 5 and drops by one per hit, so the fifth hit brings it to 0 and the next Update
    /// runs the clear sequence.
    /// </summary>
    private float tairyoku = 5;
    public bool IsTutoClear;
    public bool IsFootBoor;
    public bool IsFootClear;
    public bool IsArmBoor;
    public bool IsArmClear;
    public bool IsBrainClear;

    private ShowHeart hp;
    // Start is called before the first frame update
    void Start()
    {
        // Needs an object named ShowHeartCanvas with a ShowHeart component in the scene, because
        // every hit uses this reference.
        hp = GameObject.Find("ShowHeartCanvas").GetComponent<ShowHeart>();


    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log(tairyoku);
        // Checked every frame, and hits after zero only push the value further below zero, which
        // still passes this test.
        if (tairyoku <= 0)//体力が0以下になったら
        {
            //ラスボスが消える処理
            Destroy(this);
        
            IsBrainClear = true;//ブレインクリアフラグをたてる（仮）

            if (IsBrainClear)//脳をクリアしたら
            {
                // Branch order matters: arm and foot both cleared always wins. For example,
                // isArmClear true, isFootClear false and isBrainDoor true reaches Crea3, while
                // isArmClear true with neither of the others falls through to Crea1.
                if (PlayerManager.isArmClear && PlayerManager.isFootClear)//腕と足をクリアしていたら
                {
                    // All four branches clear the same twelve flags before loading, so only the
                    // target scene differs between them.
                    PlayerManager.isTutoDoor = false;//フラグをすべてオフにする
                    PlayerManager.isFootDoor = false;
                    PlayerManager.isFootClear = false;
                    PlayerManager.isArmDoor = false;
                    PlayerManager.isArmClear = false;
                    PlayerManager.isBrainDoor = false;

                    Item.isGetTutoKeyItem = false;
                    Item.isGetFootKeyItem = false;
                    Item.isGetArmKeyItem = false;
                    Item.isGetBrainKeyItem = false;
                    Item.isGetFootClearItem = false;
                    Item.isGetArmClearItem = false;
                    SceneManager.LoadScene("Crea4");//部屋に戻る
                }
                else if (PlayerManager.isArmClear && PlayerManager.isBrainDoor)//脳をクリアして、腕から脳に行く扉を開けていたら。
                {
                    PlayerManager.isTutoDoor = false;//フラグをすべてオフにする
                    PlayerManager.isFootDoor = false;
                    PlayerManager.isFootClear = false;
                    PlayerManager.isArmDoor = false;
                    PlayerManager.isArmClear = false;
                    PlayerManager.isBrainDoor = false;

                    Item.isGetTutoKeyItem = false;
                    Item.isGetFootKeyItem = false;
                    Item.isGetArmKeyItem = false;
                    Item.isGetBrainKeyItem = false;
                    Item.isGetFootClearItem = false;
                    Item.isGetArmClearItem = false;
                    SceneManager.LoadScene("Crea3");//部屋に戻る
                }
                else if (PlayerManager.isFootClear)//足が治っていたら
                {
                    PlayerManager.isTutoDoor = false;//フラグをすべてオフにする
                    PlayerManager.isFootDoor = false;
                    PlayerManager.isFootClear = false;
                    PlayerManager.isArmDoor = false;
                    PlayerManager.isArmClear = false;
                    PlayerManager.isBrainDoor = false;

                    Item.isGetTutoKeyItem = false;
                    Item.isGetFootKeyItem = false;
                    Item.isGetArmKeyItem = false;
                    Item.isGetBrainKeyItem = false;
                    Item.isGetFootClearItem = false;
                    Item.isGetArmClearItem = false;
                    SceneManager.LoadScene("Crea2");//部屋に戻る
                }
                else//脳に来た時
                {
                    PlayerManager.isTutoDoor = false;//フラグをすべてオフにする
                    PlayerManager.isFootDoor = false;
                    PlayerManager.isFootClear = false;
                    PlayerManager.isArmDoor = false;
                    PlayerManager.isArmClear = false;
                    PlayerManager.isBrainDoor = false;

                    Item.isGetTutoKeyItem = false;
                    Item.isGetFootKeyItem = false;
                    Item.isGetArmKeyItem = false;
                    Item.isGetBrainKeyItem = false;
                    Item.isGetFootClearItem = false;
                    Item.isGetArmClearItem = false;
                    SceneManager.LoadScene("Crea1");//部屋に戻る
                }
            }

        }
    }
    /// <summary>
    /// Each contact with a BossTama object costs one point, and the float is cast to int for the
    /// display, so 4.0 passes 4.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D collision)
    {

        if (collision.gameObject.tag == "BossTama")
        {
            tairyoku -= 1;
            Debug.Log("命中");

            hp.ChangeHeartNum((int)tairyoku);//hp表示
        }
    }
}
