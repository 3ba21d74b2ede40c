/*
 * Flips each of three assigned objects between active and inactive in one call.
 */
using UnityEngine;

public class ActivateGameobjects3 : MonoBehaviour
{
    public GameObject object1;
    public GameObject object2;
    public GameObject object3;

    /// <summary>
    /// Each object is flipped by its own current state, so objects that start in different states
    /// stay opposite afterwards.
    /// </summary>
    public void ActivateObjects()
    {
        if (object1.activeSelf)
        {
            object1.SetActive(false);
            
        }
        else
        {
            object1.SetActive(true);
        }

        if (object2.activeSelf)
        {
            object2.SetActive(false);
            
        }
        else
        {
            object2.SetActive(true);
        }

        if (object3.activeSelf)
        {
            object3.SetActive(false);
            
        }
        else
        {
            object3.SetActive(true);
        }
    }
}
