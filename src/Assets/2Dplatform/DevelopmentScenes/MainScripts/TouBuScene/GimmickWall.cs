using UnityEngine;

public class GimmickWall : MonoBehaviour
{
    //誰が触れたらこの壁が動くのかを用意
    public GameObject wall;

    public bool move;
    private float move_y=0.1f;
    // Start is called before the first frame update
    void Start()
    {
        move = false;

    }

    // Update is called once per frame
    void Update()
    {
        if (move == true && move_y < 20.0f)//もしボスボールが触れたのなら
        {
            Vector2 pos = transform.position;
            pos += new Vector2(0.0f, move_y * Time.deltaTime);
            transform.position = pos;
            move_y += 1.0f;
        }
    }
}
