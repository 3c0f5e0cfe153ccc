using UnityEngine;

//レンダリングされた時に特定のスクリプトを動かすのクラス
public class MobKoudou02 : MonoBehaviour
{
    //カメラに写っていることを確かめるために使う変数達//
    private const string MAIN_CAMERA_TAG_NAME = "MainCamera";// <-タグ取得用
    bool _isRendered = false;// <- レンダラーフラグ変数

    public GameObject obj;//追加するオブジェクトの格納場所

    private float shotInterval = 0.0f;
    private float speed = 0.5f;//テスト用に追跡できる速さを用意

    private float interval = 3.0f;


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
        shotInterval += 1;//ショット間隔を1ずつカウントする
        if (_isRendered && shotInterval % 50== 0)
        {//うけとった値がtrueならば撃つ
            gameObject.transform.Translate(0,0,0);

            Instantiate(obj, transform.position + new Vector3(0, 1, 0), transform.rotation);
            
        }

        _isRendered = false;

    }

    void OnWillRenderObject()
    {
        //もし、カメラに映っていなくても更新が走る場合
        //カメラのタグを取って「Mainカメラ」と一致していたら
        if (Camera.current.tag == MAIN_CAMERA_TAG_NAME)
        {




            //変数「_isRendered」を書き換える(レンダリングされたか)
            _isRendered = true;

            //追跡する速さを戻す
            speed = 0.05f;

        }
    }

}
