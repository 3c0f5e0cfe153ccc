using UnityEngine;

public class BossBallManager : MonoBehaviour
{
    private float timer;
    private bool setTimer;
    private float power = 0.000005f;

    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-0.05f, 0.05f), power));
    }

    // Update is called once per frame
    void Update()
    {
        timer -= Time.deltaTime;
        if (!setTimer)
        {
            timer = 12.0f;
            setTimer = true;
        }
        if (timer < 0.0f)
        {
            setTimer = false;
            Destroy(this.gameObject);
        }
    }
}
