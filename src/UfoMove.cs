using UnityEngine;

/// <summary>
/// Circles the object in the XZ plane around its start position with radius rad, one turn every 2π
/// seconds.
/// </summary>
public class UfoMove : MonoBehaviour
{
    Quaternion rotation;
    public float radius;
    public float currentRotation = 0f;
    public float timer;
    public float angle;
    public float centerx,centery,centerz;
    public float rad = 30f;
    // Start is called before the first frame update
    void Start()
    {
        centerx = transform.position.x;
        centery = transform.position.y;
        centerz = transform.position.z;
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
            angle = timer;
        transform.position = new Vector3(centerx + Mathf.Sin(angle) * rad,centery,centerz + Mathf.Cos(angle) * rad);
    }
}
