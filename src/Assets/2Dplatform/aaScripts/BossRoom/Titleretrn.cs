using UnityEngine;
using UnityEngine.SceneManagement;

public class Titleretrn : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.Return))
        {
            SceneManager.LoadScene("Title");
        }
    }
}
