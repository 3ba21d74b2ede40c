using UnityEngine;

/// <summary>
/// Behaviour with empty Start and Update; it adds no logic of its own.
/// </summary>
public class XMarksTheSpot : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
