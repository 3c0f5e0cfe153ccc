using UnityEngine;

//レンダリングされた時に特定のスクリプトを動かすのクラス
//こちらは追いかけに関するスクリプト
public class MobKoudou03 : MonoBehaviour
{
    /// <summary>
    /// Must be set in the Inspector, because Update reads it every frame once rendered.
    /// </summary>
    public Transform m_target;
    //カメラに写っていることを確かめるために使う変数達//
    private const string MAIN_CAMERA_TAG_NAME = "MainCamera";// <-タグ取得用
    /// <summary>
    /// Never reset to false, so chasing continues after leaving the view.
    /// </summary>
    bool _isRendered = false;// <- レンダラーフラグ変数

    private float speed = 0.5f;//テスト用に追跡できる速さを用意

    public float m_speed = 5f;
    public float m_attenuation = 0.5f;
    Vector3 m_velocity = new Vector3();

    // Start is called before the first frame update
    void Start()
    {
        transform.Find("Player");//自機のオブジェクトを探す
    }

    // Update is called once per frame
    void Update()
    {
        if (_isRendered)//フラグ変数がTrueなら
        {

            Debug.Log("カメラに映ってるよ！");
            //敵と相手の距離の差を求める
            m_velocity += (m_target.position - transform.position) * m_speed;
            // Defaults, 2-unit gap, from rest: velocity gains 10, halves to 5, then is kept as 5 ×
            // deltaTime.
            m_velocity *= m_attenuation;
            //経過時間をかけて現在位置を変数の値も加えながら取る
            transform.position += m_velocity *= Time.deltaTime;
        }
    }

    void OnWillRenderObject()
    {
        //もし、カメラに映っていなくても更新が走る場合
        //カメラのタグを取って「Mainカメラ」と一致していたら
        if (Camera.current.tag == MAIN_CAMERA_TAG_NAME)
        {
            
            //変数「_isRendered」を書き換える(レンダリングされたか)
            _isRendered = true;

        }
    }
}
