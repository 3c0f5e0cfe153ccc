using UnityEngine;

//ハートキャンディ消すスクリプト
public class HealDestroy : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            Debug.Log("消えるハートに接触");
            Destroy(gameObject);//オブジェクト消す
        }
    }
}
