/*
 * Opens and closes the about panel by setting its active state.
 */
using UnityEngine;

public class About : MonoBehaviour
{
    public GameObject about;

    public void Aboutthegame()
    {
        about.SetActive(true);
    }
    public void Aboutthegameclose()
    {
        about.SetActive(false);
    }
}
