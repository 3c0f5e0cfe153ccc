/*
 * Swaps the sprite on BackgroundLineObj among three assigned backgrounds, starting at NormalBG.
 * Pedestal calls HalfYellowChange and YellowChange as items are placed.
 */
using UnityEngine;

public class BGManager : MonoBehaviour
{
    public GameObject BackgroundLineObj;
    public Sprite NormalBG;
    public Sprite HalfYellowBG;
    public Sprite YellowBG;

    // Start is called before the first frame update
    void Start()
    {
        // BackgroundLineObj needs a SpriteRenderer, and each change fetches it again.
        BackgroundLineObj.GetComponent<SpriteRenderer>().sprite = NormalBG;
    }

    // Update is called once per frame
    void Update()
    {

    }


    public void HalfYellowChange()
    {
        BackgroundLineObj.GetComponent<SpriteRenderer>().sprite = HalfYellowBG;
    }
    public void YellowChange()
    {
        BackgroundLineObj.GetComponent<SpriteRenderer>().sprite = YellowBG;
    }

    public void NormalBGChange() 
    {
        BackgroundLineObj.GetComponent<SpriteRenderer>().sprite = NormalBG;
    }

   
}
