using UnityEngine;

/// <summary>
/// Flies a pickup toward the object tagged for its index, shrinking as it goes, and destroys it
/// when close.
/// </summary>
public class FloaterResource : MonoBehaviour {

    public int myIndex;

    public float speed = 1f;
    float myScale = 1f;

    Vector2 destination = Vector2.zero;

    // Use this for initialization
    void Start () {
        // Throws if no object carries the tag; a target at the world origin is never moved to.
        destination = GameObject.FindGameObjectWithTag(FloatResource.info.resTags[myIndex]).transform.position;
    }
	
	// Update is called once per frame
	void Update () {
        if (destination != Vector2.zero)
        {
            transform.position = Vector2.Lerp(transform.position, destination, Time.deltaTime * speed);
            // Shrinks by 0.5 per second and stays at zero after 2 s if the target has not been
            // reached.
            myScale = Mathf.Clamp01(myScale - Time.deltaTime * 0.5f);
            transform.localScale = new Vector2(myScale, myScale);

            if (Vector2.Distance(transform.position, destination) < 0.2f)
            {
                Destroy(gameObject);
            }
        }
    }
}
