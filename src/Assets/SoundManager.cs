/*
 * Plays background music and sound effects through one AudioSource on the same object, loading
 * clips by name from Resources. SelectBGM and SEPlay map a Japanese label through a switch to an
 * index into their file-name array, then load the clip from Sound/BGM or Sound/SE. Music replaces
 * the source's clip and restarts it, while effects use PlayOneShot so they layer over the music
 * without changing the clip.
 */
using UnityEngine;

/// <summary>
/// サウンドマネージャー.
/// name:SoundManager .
/// audio:AudioSource.
/// </summary>

public class SoundManager : SingletonMonoBehaviour<SoundManager>
{
    /// <summary>
    /// Order matters: SelectBGM picks entries by position, so index 0 is the fallback and index 5
    /// is the one TitleManager requests.
    /// </summary>
    private string[] BGMFileName = new string[]
    { "03_UM", "22_UM", "20_EJ", "26_EJ","11_BT","23_BT"  };

    // 再生する Audio Source
    AudioSource audio;

    /// <summary>
    /// Indexed by position from SEPlay's switch, so entries must stay in that order.
    /// </summary>
    private string[] SEFileName = new string[]
    { "pinpon01","ゲームオーバー_ピンボールゲーム風効果音_2","ジャンプ_レトロジャンプ","台座に置いた_ベルのゲームクリア音","投げる音_ポイ捨て","扉が開いた_第四隔壁開放","物を拾った_アイテム発見","歩く音_足音(草、草原)" };

    void Awake()
    {
        base.Awake();
    }

    private void Start()
    {
        audio = GetComponent<AudioSource>();
    }

    /// <summary>
    /// BGMの再生.
    /// </summary>
    public void BGMPlay()
    {
        audio.Play();
    }

    /// <summary>
    /// BGMの停止.
    /// </summary>
    public void BGMStop()
    {
        audio.Stop();
    }

    /// <summary>
    /// BGMの選択.
    /// </summary>
    /// <param name="name">BGMのファイル名を入力.下のswitchのように番号をつけてもよい.</param>
    public void SelectBGM(string name)
    {
        Debug.Log("BGMPlay:" + name + " length:" + BGMFileName.Length);

        // Fetches the AudioSource on demand in case this is called before Start has run, such as
        // from another object's Start.
        if (audio == null)
        {
            audio = GetComponent<AudioSource>();
        }

        //言葉で指定したほうが分かりやすいかも
        int num;
        // Unknown labels fall to index 0, so a misspelled name plays the first track instead of
        // failing; for example "タイトル" maps to 5.
        switch (name)
        {
            case "通常":
                num = 0;
                break;
            case "ゲームオーバー":
                num = 1;
                break;
            case "ゲームクリア（欠損）":
                num = 2;
                break;
            case "ゲームクリア（完全）":
                num = 3;
                break;
            case "ボス戦":
                num = 4;
                break;
            case "タイトル":
                num = 5;
                break;

            default:
                num = 0;
                break;
        }

        // Keeps the index inside the array if the switch maps past its end; with six names, an
        // index of 6 becomes 5.
        if (num >= BGMFileName.Length)
        {
            num = BGMFileName.Length - 1;
        }

        // Assigning the clip replaces whatever music was set; BGMPlay then starts the source
        // playing it.
        audio.clip = Resources.Load("Sound/BGM/" + BGMFileName[num]) as AudioClip;

        BGMPlay();
    }

    /// <summary>
    /// SEの再生.
    /// </summary>
    /// <param name="name">SEのファイル名を入力.下のswitchのように番号をつける.</param>
    public void SEPlay(string name)
    {
        Debug.Log("SEPlay:" + name + " length:" + SEFileName.Length);

        //audio取得できていなければ
        if (audio == null)
        {
            audio = GetComponent<AudioSource>();
        }

        //言葉で指定したほうが分かりやすいかも
        int num;
        // Same scheme as SelectBGM: unknown labels play entry 0 of SEFileName.
        switch (name)
        {
            case "正解":
                num = 0;
                break;
            case "ゲームオーバー":
                num = 1;
                break;
            case "ジャンプ":
                num = 2;
                break;
            case "台座":
                num = 3;
                break;
            case "投げる":
                num = 4;
                break;
            case "扉":
                num = 5;
                break;
            case "拾う":
                num = 6;
                break;
            case "歩く":
                num = 7;
                break;

           
            default:
                num = 0;
                break;
        }

        if (num >= SEFileName.Length)
        {
            num = SEFileName.Length - 1;
        }

        Debug.Log("aa");
        AudioClip audio1 = Resources.Load("Sound/SE/" + SEFileName[num]) as AudioClip;

        // PlayOneShot plays over the current BGM without replacing the source's clip.
        audio.PlayOneShot(audio1);
    }

}
