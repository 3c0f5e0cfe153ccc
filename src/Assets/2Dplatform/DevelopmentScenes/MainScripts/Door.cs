/*
 * When this object enters a trigger that is one of the named door objects and the matching
 * PlayerManager flag is set, plays the door sound and loads the next stage scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Door : MonoBehaviour
{
    private GameObject tutodoor;
    private GameObject footdoor;
    private GameObject armdoor;
    private GameObject braindoor;

    private SoundManager sm;

    // Start is called before the first frame update
    void Start()
    {
        tutodoor = GameObject.Find("TutoDoor");
        footdoor = GameObject.Find("FootDoor");
        armdoor = GameObject.Find("ArmDoor");
        braindoor = GameObject.Find("BrainDoor");

        // A SoundManager object must exist in the scene, because every door entry uses it.
        sm = GameObject.Find("SoundManager").GetComponent<SoundManager>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        // Each door test is independent, and a door whose flag is still false does nothing.
        if (col.gameObject == tutodoor && PlayerManager.isTutoDoor)
        {
            sm.SEPlay("扉");
            SceneManager.LoadScene("Foot");
        }
        if (col.gameObject == footdoor && PlayerManager.isFootDoor)
        {
            sm.SEPlay("扉");
            SceneManager.LoadScene("Doutai_Stage");
        }
        if (col.gameObject == armdoor && PlayerManager.isArmDoor)
        {
            sm.SEPlay("扉");
            SceneManager.LoadScene("Toubu_Stage");
        }
       
    }
}
