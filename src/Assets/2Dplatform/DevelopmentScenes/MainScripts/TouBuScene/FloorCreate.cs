/*
 * At Start, lays out Floor_Until floor copies in a row, spaced by the floor's world x scale, with
 * a background copy 10 units above each one.
 */
using UnityEngine;


public class FloorCreate : MonoBehaviour
{
    
    public GameObject floor;
    public GameObject background_bg;
    public int Floor_Until;
    private float floor_x_scale;
    private float bg_x_scale;

    void Start()
    {
        floor_x_scale = floor.transform.lossyScale.x;
        bg_x_scale = background_bg.transform.lossyScale.x;
        for (int i = 0; i < Floor_Until; i++)
        {
            // Example: scale 2 and Floor_Until 3 place floors at x 0, 2 and 4, while a count of
            // zero or less places none.
            Instantiate(floor, new Vector3(floor_x_scale*i,0,0), Quaternion.identity);
            Instantiate(background_bg, new Vector3(floor_x_scale * i, 10, 0), Quaternion.identity);

        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
