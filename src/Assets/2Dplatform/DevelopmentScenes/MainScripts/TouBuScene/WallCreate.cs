using UnityEngine;

public class WallCreate : MonoBehaviour
{
    public GameObject target;

    public int Floor_Until;

    public float Floor_X;
    public float Floor_Y;
    
    private float loop;
    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < Floor_Until; i++)
        {
            Instantiate(target, new Vector3(Floor_X, loop + Floor_Y, 0), Quaternion.identity);
            loop += 0.9f;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
