using UnityEngine;

public class Destroy : MonoBehaviour
{
    //指定された時間で消える
    private float deleteTime = 2.0f;
    // Start is called before the first frame update
    void Start()
    {
        Destroy(this.gameObject, deleteTime);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    
}
