using UnityEngine;

public class TutoText : MonoBehaviour
{
    public UnityEngine.UI.Text t;

    // Use this for initialization
    void Start()
    {
        t.text = "AD or Arrow : Walk\nSpace : Jump\nR : All Reset";
    }

    // Update is called once per frame
    void Update()
    {
        if (TutoThrow.isTutoThrow)
        {
            t.text = "F : Throw";
        }
        if (PlayerManager.isTutoDoor)
        {
            Destroy(gameObject);
        }

    }
}
