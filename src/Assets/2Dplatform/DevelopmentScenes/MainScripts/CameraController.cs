using UnityEngine;

public class CameraController : MonoBehaviour
{
    GameObject player;
    // Start is called before the first frame update
    void Start()
    {
        //Playerを探して取得
        this.player = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {

    }

    void LateUpdate()
    {
        //Playerの位置のカメラのｙ位置を上げて表示する
        Vector3 playerPos = this.player.transform.position;
        this.transform.position = new Vector3(playerPos.x, playerPos.y + 3,
        this.transform.position.z);
    }
}
