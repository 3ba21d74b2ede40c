/*
 * Makes the object pulse by growing its x and y scale by speedenlarge each frame until currentsize
 * reaches maxsize, then shrinking it by speedminimize until it reaches minsize; z is kept
 * unchanged.
 */
using UnityEngine;

public class Blinking : MonoBehaviour {

    public float currentsize;
    public float minsize;
    public float maxsize;
    public float speedenlarge;
    public float speedminimize;

    int onOff = 0;
    int onOffsize = 0;


    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // onOffsize 0 means growing and 1 means shrinking. The two ifs are not exclusive, so on
        // the frame the direction flips to shrinking, the shrink step also runs.
        if(onOffsize == 0)
        {
            this.transform.localScale = new Vector3(currentsize, currentsize, this.transform.localScale.z);
            currentsize += speedenlarge;
            if(currentsize >= maxsize)


            {
                onOffsize = 1;
            }
        }
        if (onOffsize == 1)
        {
            this.transform.localScale = new Vector3(currentsize, currentsize, this.transform.localScale.z);
            currentsize -= speedminimize;
            if ((currentsize <= minsize))
            {
                onOffsize = 0;
            }
        }
    }
}
