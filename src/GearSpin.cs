using UnityEngine;

public class GearSpin : MonoBehaviour
{
    public float speed = 1f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Degrees per frame about z, so at 60 fps a speed of 1 turns 60 degrees per second.
        transform.Rotate(0f, 0f, speed);
    }
}
