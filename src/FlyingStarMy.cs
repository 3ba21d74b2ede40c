/*
 * Spins the object each frame while moving it ever faster along its rotating local up axis.
 */
using UnityEngine;

public class FlyingStarMy : MonoBehaviour {
	
	public float speed = 20.0f;

	public float rot   = 2.0f;


	private Vector2 dir = new Vector2 (0, 1);
	// Update is called once per frame
	void Update () {
		transform.Rotate (0, 0, rot);

		dir.y += Time.deltaTime * speed*2;
		// Translation is in local space, so the ongoing spin bends the path into a curve.
		transform.Translate (dir * Time.deltaTime * speed);

	}
}
