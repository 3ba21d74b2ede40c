/*
 * Cycles a Text's color back and forth along a Gradient by moving timer between 0 and 1 and
 * reversing at each end; in FixedUpdate, Time.deltaTime is the fixed step, so speed 0.2 makes each
 * sweep take 5 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class GradientTextMy : MonoBehaviour
{
    public Gradient grad;
    public float timer;
    bool positive;
    Text myText;

    public float speed = 0.2f;

    void Awake()
    {
        myText = GetComponent<Text>();
    }

    void Start()
    {

    }

    void FixedUpdate()
    {
        // While positive is true, timer falls. It starts false, so timer first climbs from its
        // Inspector value to 1.
        if (positive)
        {
            timer -= Time.deltaTime * speed;
            if (timer <= 0)
            {
                timer = 0;
                positive = false;
            }
        }
        else
        {
            timer += Time.deltaTime * speed;
            if (timer >= 1)
            {
                timer = 1;
                positive = true;
            }
        }
        myText.color = grad.Evaluate(timer);
    }
}
