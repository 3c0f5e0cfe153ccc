/*
 * Runs the player in normal stages. Movement, jumping, facing, footsteps and the R reset work as
 * in the boss controller. Picking up and throwing also drive shared state: a static flag marks
 * that something is held, a Wall contact while holding sets move on the linked GimmickWall, and a
 * throw clears the flag and every Item progress flag.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public int move_speed;
    public int jump_power;
    public float THpowerx;
    public float THpowery;

    public GameObject target;
    public GimmickWall gm;

    SoundManager sm;

    /// <summary>
    /// Static "holding something" flag, shared by all PlayerController instances and reset to false
    /// in each Start. It allows only one pickup at a time and gates the wall trigger.
    /// </summary>
    public static bool flg;
    bool isGround;         //地面に接してるかどうか
    Animator anim;
    Rigidbody2D rb2d;
    private float Pmuki = 1;

    //棒関連
    bool gearon;
    public GameObject gear;

    float time;

    // Use this for initialization
    void Start()
    {
        isGround = false;
        flg = false;

        rb2d = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();

        gearon = false;

        //****音制御****
        //SoundManagerのオブジェクトを探してくる
        sm = GameObject.Find("SoundManager").GetComponent<SoundManager>();

        //プレイ中のBGMを再生する
        sm.SelectBGM("通常");
        //************

        time = 0f;
    }

    // Update is called once per frame
    void Update()
    {

        time += Time.deltaTime;
        // 左右移動
        float v = Input.GetAxisRaw("Horizontal");
        Vector2 pos = transform.position;  //現時点での Idol の位置を得る
        // Position changes by axis × move_speed × deltaTime, so the speed per second stays the
        // same at any frame rate.
        pos += new Vector2(v * move_speed * Time.deltaTime, 0);
        transform.position = pos;

        //****TitleBack****
        if (Input.GetKey(KeyCode.R))
        {
            PlayerManager.isTutoDoor = false;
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


            UnityEngine.SceneManagement.SceneManager.LoadScene("Title");
        }

        // ジャンプ
        Vector2 jump = new Vector2(0, jump_power);
        if (Input.GetKeyDown(KeyCode.Space) && rb2d.velocity.y < 10)
        {
            // Zero vertical speed counts as able to jump even before any Ground contact has been
            // seen.
            if (rb2d.velocity.y == 0 || isGround)
            {     //ジャンプ中は行わない
                rb2d.AddForce(jump);

                //ジャンプSoundの登録
                sm.SEPlay("ジャンプ");
            }

        }

        //Playerの向き
        float direction = Input.GetAxis("Horizontal");

        //進行方向から向きを判断
        if (direction < 0)
        {    //左
            if (time > 0.5f && isGround)
            {
                //歩き音フラグ
                sm.SEPlay("歩く");
                time = 0f;
            }
            //左向き
            transform.localScale = new Vector3(-1, 1, 1);
            Pmuki = -1;
            if (isGround)
            {
                //走りアニメーション
                anim.SetBool("Run_Light", true);
            }
            else
            {
                anim.SetBool("Run_Light", false);
            }
        }
        else if (direction > 0)
        {  //右
            if (time > 0.5f && isGround)
            {
                //歩き音フラグ
                sm.SEPlay("歩く");
                time = 0f;
            }
            //右向き
            transform.localScale = new Vector3(1, 1, 1);
            Pmuki = 1;
            if (isGround)
            {
                //走りアニメーション
                anim.SetBool("Run_Light", true);
            }
            else
            {
                anim.SetBool("Run_Light", false);
            }
        }
        else
        {
            //走りアニメーション
            anim.SetBool("Run_Light", false);
        }
        // After a throw, gearon is false, so holding F does nothing until the next pickup.
        if (Input.GetKey("f") && gearon)
        {
            sm.SEPlay("投げる");
            shot();

        }
    }

    //何かオブジェクトに接触した(Rigidbody２Ｄ用)
    void OnCollisionEnter2D(Collision2D collision)
    {

        //Groundタグのオブジェクトとの衝突時
        if (collision.gameObject.tag == "Ground")
        {
            // 地面に接した
            isGround = true;

        }
        //Itemタグのオブジェクトとの衝突時
        if (collision.gameObject.tag == "Item" && !flg)
        {
            Debug.Log("持つ");
            gearon = true;
            
            //拾った時の音
            sm.SEPlay("拾う");

            GameObject hand = transform.Find("hands").gameObject;
            gear = collision.gameObject;
            gear.transform.parent = hand.transform;
            gear.transform.position = hand.transform.position;
            flg = true;
            // Untagging the carried object keeps it from matching the Item branch on later
            // contacts, even after it is thrown.
            gear.tag = "Untagged";
        }
        //Wallタグのオブジェクトとの衝突時
        if (collision.gameObject.tag == "Wall")
        {
            // Touching a Wall sets the gimmick's move only while an object is held. Without one,
            // the contact does nothing.
            if (flg)
            {
                gm.move = true;
            }


        }

    }
    //何かオブジェクトから離れた(Rigidbody２Ｄ用)
    void OnCollisionExit2D(Collision2D collision)
    {

        //Groundタグのオブジェクトと離れた時
        if (collision.gameObject.tag == "Ground")
        {
            // 地面から離れた
            isGround = false;

        }

    }

    void shot()
    {
        Debug.Log("ON");
        gearon = false;
        gear.transform.parent = null;
        gear.AddComponent<Rigidbody2D>();
        gear.GetComponent<Rigidbody2D>().AddForce(new Vector2(Pmuki * THpowerx, THpowery));
        // Clearing flg re-enables pickup and stops Wall contacts from triggering. All Item
        // progress flags are also reset, so a throw undoes them.
        flg = false;
        Item.isGetArmKeyItem = false;
        Item.isGetBrainKeyItem = false;
        Item.isGetFootClearItem = false;
        Item.isGetFootKeyItem = false;
        Item.isGetTutoKeyItem = false;
        Item.isGetArmClearItem = false;
    }
}
