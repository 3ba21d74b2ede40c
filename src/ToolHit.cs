using UnityEngine;

/// <summary>
/// Swings the object back and forth around Z, from -angle to +angle degrees, driven by its own
/// accumulated time.
/// </summary>
public class ToolHit : MonoBehaviour
{
    public float angle;
    public float period;

    float time;
    // Start is called before the first frame update
    void Start()
    {
        Animation();
    }

    // Update is called once per frame
    void Update()
    {
        Animation();
    }

    void Animation()
    {
        time += Time.deltaTime;
        
        // period scales time, so one full swing takes 2π·period seconds; period 0.5 gives about
        // 3.14 s.
        float a = Mathf.Sin(time/period);

        transform.localRotation = Quaternion.Euler(new Vector3(0, 0, a * angle));
    }
}
