/*
 * Moves a platform sideways by speed_Left.x each frame and carries every object inside its trigger
 * by the same amount. When the summed distance reaches distance_Left.x and turn is set, the speed
 * reverses and the count restarts.
 */
using System.Collections.Generic;
using UnityEngine;

//足場のギミック用スクリプト
public class IdousuruYuka : MonoBehaviour
{
    /// <summary>
    /// The step is per frame, not scaled by time, so x 0.1 with distance_Left.x 3 turns back after
    /// about 30 frames.
    /// </summary>
    public Vector3 speed_Left = Vector3.zero;

    //最大移動距離
    public Vector3 distance_Left = Vector3.zero;

    //往復を行うか
    public bool turn = true;

    // 移動した距離
    private Vector3 moved = Vector3.zero;

    /// <summary>
    /// The trigger callbacks below fill and empty this list, and Update moves each object in it.
    /// </summary>
    private List<GameObject> ride = new List<GameObject>();//コリジョンに触れているゲームオブジェクトを入れる

    // Update is called once per frame
    void Update()
    {
        //左右のスピードを取得
        float speedLeft = speed_Left.x;

        //左右に基本移動を続ける。
        transform.Translate(speedLeft, 0, 0);

        //移動した値加算数
        //経過時間にスピードを掛けて、実際の値に出して上に加える。デルタタイムは0を過ごすため使わない。
        moved.x += Mathf.Abs(speed_Left.x);
        moved.y += Mathf.Abs(speed_Left.y);
        moved.z += Mathf.Abs(speed_Left.z);

        //当たっている間、リストに登録するGameObject
        foreach (GameObject obj in ride)
        {
            Vector2 pos = obj.transform.position;
            // Rebuilding the position from a Vector2 sets the rider's z to 0.
            obj.transform.position = new Vector3(pos.x + speedLeft, pos.y);
        }


        // 移動した距離が変数「distance」を超えた場合
        if (moved.x >= distance_Left.x && turn)
        {//ターンフラグがTrueなら

            //逆方向に移動
            speed_Left *= -1.0f;

            //移動した値を消す
            moved = Vector3.zero;
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {

        ride.Add(other.gameObject);
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        ride.Remove(other.gameObject);
    }
}
