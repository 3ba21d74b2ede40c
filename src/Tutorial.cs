/*
 * Flips the active state of six tutorial panels with one call, each panel independently of the
 * others.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour
{
    public GameObject Tutorial1;
    public GameObject Tutorial2;
    public GameObject Tutorial3;
    public GameObject Tutorial4;
    public GameObject Tutorial5;
    public GameObject Tutorial6;
    /// <summary>
    /// Each panel is toggled, not only closed: active ones are hidden and hidden ones shown. The
    /// test uses activeInHierarchy, so a panel whose parent is inactive counts as hidden and gets
    /// switched on, yet stays invisible until the parent is.
    /// </summary>
    public void CloseTutorials()
    {
        if (Tutorial1.activeInHierarchy)
        {
            Tutorial1.SetActive(false);
        }
        else
        {
            Tutorial1.SetActive(true);
        }
        if (Tutorial2.activeInHierarchy)
        {
            Tutorial2.SetActive(false);
        }
        else
        {
            Tutorial2.SetActive(true);
        }
        if (Tutorial3.activeInHierarchy)
        {
            Tutorial3.SetActive(false);
        }
        else
        {
            Tutorial3.SetActive(true);
        }
        if (Tutorial4.activeInHierarchy)
        {
            Tutorial4.SetActive(false);
        }
        else
        {
            Tutorial4.SetActive(true);
        }
        if (Tutorial5.activeInHierarchy)
        {
            Tutorial5.SetActive(false);
        }
        else
        {
            Tutorial5.SetActive(true);
        }
        if (Tutorial6.activeInHierarchy)
        {
            Tutorial6.SetActive(false);
        }
        else
        {
            Tutorial6.SetActive(true);
        }

    }
}
