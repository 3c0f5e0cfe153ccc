using UnityEngine;

public class PlayerTairyoku : MonoBehaviour
{
    private int tairyoku = 3;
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
        if (collision.gameObject.tag == "Enemy")
        {
            tairyoku -= 1;
        }
    }
}
