/*
 * Runs the title screen. The arrow keys move a two-option cursor between start and credits, Return
 * acts on the selection, and the cursor image pulses its alpha every frame. Start hides the credit
 * image and has the SoundManager object, found by name, play the title music. While the credit
 * image is shown, Return only hides it instead of acting on the cursor.
 */
using UnityEngine;

public class TitleManager : MonoBehaviour
{
    public string GamePlayScene = "";
    public GameObject CursorObj;
    public GameObject CreditImageObj;

    public float StartY = -130f;
    public float CreditY = -130f;

    /// <summary>
    /// 0 selects start and 1 selects credits; Update clamps it to that range.
    /// </summary>
    int cursor;
    float cursoralpha;
    float cursordirection = 1f;
    bool isCreditShow;

    SoundManager sm;

    // Use this for initialization
    void Start()
    {
        cursor = 0;
        CreditImageObj.SetActive(false);
        isCreditShow = false;

        //SoundManagerのオブジェクトを探してくる
        sm = GameObject.Find("SoundManager").GetComponent<SoundManager>();

        //プレイ中のBGMを再生する
        sm.SelectBGM("タイトル");
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            cursor--;
            if (cursor < 0)
            {
                cursor = 0;
            }
        }

        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            cursor++;
            if (cursor > 1)
            {
                cursor = 1;
            }
        }

        if (cursor == 1)
        {
            CursorObj.GetComponent<RectTransform>().localPosition = new Vector3(0f, CreditY, 0f);
        }
        else
        {
            CursorObj.GetComponent<RectTransform>().localPosition = new Vector3(0f, StartY, 0f);
        }

        if (Input.GetKeyDown(KeyCode.Return))
        {
            // Checked before the cursor, so Return first closes the credits; the arrow keys still
            // move the cursor while the credits are shown.
            if (isCreditShow)
            {
                CreditImageObj.SetActive(false);
                isCreditShow = false;
            }
            else
            {
                if (cursor == 0)
                {
                    UnityEngine.SceneManagement.SceneManager.LoadScene(GamePlayScene);
                }

                if (cursor == 1)
                {
                    CreditImageObj.SetActive(true);
                    isCreditShow = true;
                }
            }

        }


        CursorAnimation();
    }

    void CursorAnimation()
    {
        // Alpha moves 0.02 per frame and reverses at 0 and 1, so a fade in one direction takes 50
        // frames.
        cursoralpha += cursordirection * 0.02f;
        if (cursoralpha > 1f)
        {
            cursoralpha = 1f;
            cursordirection = -1f;
        }
        if (cursoralpha < 0f)
        {
            cursoralpha = 0f;
            cursordirection = 1f;
        }
        CursorObj.GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, cursoralpha);

    }
}
