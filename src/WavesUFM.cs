/*
 * Plays a wave effect by stretching the object's y scale up to maxSize and back down to 1,
 * starting when UFMmovetoPos sets doWave to 1. shrink is a three-state phase: 0 grows, 1 shrinks,
 * and 2 marks a finished wave, which is turned back to 0 on the next run.
 */
using UnityEngine;

public class WavesUFM : MonoBehaviour
{
    Quaternion rotation;
    public int shrink;
    public float timer;
    public float angle;
    public float rad;
    public float centerx,centery,centerz,centerHeight;
    public float resizeSpeed;
    public float maxSize;
    public int doWave;
    // Start is called before the first frame update
    void Start()
    {
        centerx = transform.position.x;
        centery = transform.position.y;
        centerz = transform.position.z;
        shrink = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if(doWave == 1)
        {
            StartWave();
        }
            
    }

    public void ResizeBigger()
    {
        // Grows by resizeSpeed per frame. Example: resizeSpeed 0.1 from 1 to maxSize 2 takes about
        // ten frames each way.
        transform.localScale += new Vector3(0,resizeSpeed);
        if(transform.localScale.y >= maxSize)
        {
            shrink = 1;
        }
        
        
    }
    public void ResizeSmaller()
    {
        transform.localScale -= new Vector3(0,resizeSpeed);
        // Reaching 1 ends the wave; Update stops calling StartWave until doWave is set again.
        if(transform.localScale.y <= 1)
        {
            doWave = 0;
            shrink = 2;
        }
    }
    public void StartWave()
    {
        
            timer += Time.deltaTime;
            angle = timer;
            if(shrink == 2)
            {
                shrink = 0;
            }
            if(shrink == 1)
            {
                ResizeSmaller();
            }
            if(shrink == 0)
            {
                ResizeBigger();
            }
            
        
        
    }
}
