using UnityEngine;

public class Seesaw : MonoBehaviour
{
    //触れたときに生成するおもりを用意
    public GameObject weight;

    public float weight_pos_x;
    public float weight_pos_y;

    private bool isweight;
    // Start is called before the first frame update
    void Start()
    {
        isweight = false;

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        isweight = true;
        if (isweight == true)
        {
            Instantiate(weight, new Vector2(weight_pos_x, weight_pos_y), Quaternion.identity);
            isweight = false;
        }
    }
}
