/*
 * Spawns floating resource icons at touch positions under this object and publishes itself through
 * the static info field for the click scripts. On the start page, Update spawns a random icon for
 * touches at most once per 0.1 s. Elsewhere, icons appear only when a caller passes a prefab index
 * to FloatRes.
 */
using UnityEngine;

public class FloatResource : MonoBehaviour {

	public bool startPage;

    public string[] resTags;
    /// <summary>
    /// Set in Awake by each instance, so the last one to wake is the one used.
    /// </summary>
    public static FloatResource info;

    public GameObject[] floaterPrefabs;

    float touchTimerMax = 0.1f;
    float touchTimer = 0.1f;

    // Use this for initialization
    void Awake () {
        info = this;
    }
	
	// Update is called once per frame
	void Update () {
        if (startPage == true)
        {
            // Any touch count from one to five spawns once per timer cycle. The timer starts at
            // 0.1, so the first icon can only come after 0.1 s.
            if (Input.touchCount == 1 && touchTimer == 0)
            {
                touchTimer = touchTimerMax;
                FloatRes(0, RaycastPos());
            }
            if (Input.touchCount == 2 && touchTimer == 0)
            {
                touchTimer = touchTimerMax;
                FloatRes(0, RaycastPos());
            }
            if (Input.touchCount == 3 && touchTimer == 0)
            {
                touchTimer = touchTimerMax;
                FloatRes(0, RaycastPos());
            }
            if (Input.touchCount == 4 && touchTimer == 0)
            {
                touchTimer = touchTimerMax;
                FloatRes(0, RaycastPos());
            }
            if (Input.touchCount == 5 && touchTimer == 0)
            {
                touchTimer = touchTimerMax;
                FloatRes(0, RaycastPos());
            }

            // Counts down by frame time and clamps at 0, because the spawn checks require exactly
            // 0.
            if (touchTimer > 0)
            {
                touchTimer -= Time.deltaTime;
                if (touchTimer <= 0)
                {
                    touchTimer = 0;
                }
            }
        }
    }

    public void FloatRes(int res, Vector2 pos)
    {
        // A zero position means there was no touch, so nothing is made.
        if (pos == Vector2.zero)
        {
            return;
        }
		if (startPage == true) {
			// Flooring the float range 0 to Length − 0.01 gives every index from 0 to Length − 1.
			// For example, with seven prefabs, rolls up to 6.99 map to 0 through 6.
			res = Mathf.FloorToInt(Random.Range(0, floaterPrefabs.Length - 0.01f));
		}

        GameObject floater = Instantiate(floaterPrefabs[res], new Vector3(pos.x, pos.y, 0), Quaternion.identity);
        floater.transform.SetParent(this.transform);
    }

    /// <summary>
    /// Returns the screen position of the last touch, index touchCount − 1. It returns zero with no
    /// touches or with more than five.
    /// </summary>
    public Vector2 RaycastPos ()
	{
        Vector2 pos = Vector2.zero;

        if (Input.touchCount == 1)
        {
            pos = Input.GetTouch(0).position;
        }
		else if (Input.touchCount == 2)
		{
            pos = Input.GetTouch(1).position;
        }
		else if (Input.touchCount == 3)
		{
            pos = Input.GetTouch(2).position;
        }
		else if (Input.touchCount == 4)
		{
            pos = Input.GetTouch(3).position;
        }
		else if (Input.touchCount == 5)
		{
            pos = Input.GetTouch(4).position;
        }
        return pos;
	}


}
