/*
 * Moves the boss inside a rectangle and spawns boss balls at random intervals. BossMove flips the
 * horizontal direction when a random 1–3 s timer expires and bounces off all four bounds; vertical
 * motion reverses only at the top and bottom. BossBall spawns BossBallObj every 0.5–1.5 s.
 */
using UnityEngine;


public class BossManager : MonoBehaviour
{
    private float bosstimer;
    /// <summary>
    /// Static, so every BossManager instance shares this flag and its timer restarts; setballTimer
    /// is shared the same way.
    /// </summary>
    public static bool setBossTimer;

    public float BossSpeed = 0.5f;
    public float BossBoundRight = 5.0f;
    public float BossBoundLeft = -5.0f;
    public float BossBoundTop = 5.0f;
    public float BossBoundBottom = -5.0f;

    private float BossDirection = -1.0f;
    private float BossDirectionY = -1.0f;


    public GameObject BossBallObj;

    public Vector3 ball_offset;
    private Vector3 ball_pos;
    private float balltimer;
    public static bool setballTimer;


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        BossMove();
        BossBall();

    }

    private void BossMove()
    {
        bosstimer -= Time.deltaTime;
        if (!setBossTimer)
        {
            // On the first frame bosstimer is 0 and goes negative, but this reset runs before the
            // expiry test, so no flip happens then.
            bosstimer = 1.0f + Random.Range(0.0f, 2.0f);
            setBossTimer = true;

        }
        if (bosstimer < 0.0f)
        {
            setBossTimer = false;
            BossDirection *= -1.0f;
        }
        Vector3 pos = transform.localPosition;
        pos.x += BossDirection * BossSpeed;
        pos.y += BossDirectionY * BossSpeed;
        // Steps are per frame, not scaled by time. Example: left bound -5, x at -4.8 moving left
        // by 0.5 gives -5.3, which is clamped to -5, the direction is set to +1 and the flip timer
        // restarts.
        if (pos.x > BossBoundRight)
        {
            pos.x = BossBoundRight;
            BossDirection = -1.0f;
            setBossTimer = false;
        }
        if (pos.x < BossBoundLeft)
        {
            pos.x = BossBoundLeft;
            BossDirection = 1.0f;
            setBossTimer = false;
        }
        if (pos.y > BossBoundTop)
        {
            pos.y = BossBoundTop;
            BossDirectionY = -1.0f;
            setBossTimer = false;
        }
        if (pos.y < BossBoundBottom)
        {
            pos.y = BossBoundBottom;
            BossDirectionY = 1.0f;
            setBossTimer = false;
        }
        transform.localPosition = pos;
    }

    private void BossBall()
    {
        balltimer -= Time.deltaTime;
        if (!setballTimer)
        {
            balltimer = 0.5f + Random.Range(0.0f, 1.0f);
            setballTimer = true;
        }
        if (balltimer < 0.0f)
        {
            setballTimer = false;
            ball_pos = transform.position + ball_offset;
            Instantiate(BossBallObj, ball_pos, transform.rotation);
        }
    }
}
