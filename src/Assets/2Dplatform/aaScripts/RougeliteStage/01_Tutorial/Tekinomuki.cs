using UnityEngine;

public class Tekinomuki : MonoBehaviour
{
    bool muki = true;

    private Animator anim;

    public Transform ziki;
    // Start is called before the first frame update
    void Start()
    {
        ziki = GameObject.Find("Player").transform;//自機のオブジェクトを探して入れる
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (transform.position.x < ziki.position.x)//敵の位置＜自機の位置 なら
        {
            Debug.Log("on");
            anim.SetBool("tuisekibeemenem", true);
        }
        else//そうでないなら
        {
            Debug.Log("off");
            anim.SetBool("tuisekibeemenem", false);
        }
    }
}
