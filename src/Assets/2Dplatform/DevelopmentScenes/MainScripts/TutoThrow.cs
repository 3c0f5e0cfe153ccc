using UnityEngine;

public class TutoThrow : MonoBehaviour
{
    public static bool isTutoThrow;
    // Start is called before the first frame update
    void Start()
    {
        isTutoThrow = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            isTutoThrow = true;
        }
    }
}
