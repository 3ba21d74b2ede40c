using UnityEngine;

/// <summary>
/// Toggles one object and provides buttons that pause and resume game time.
/// </summary>
public class ActivateGameobject : MonoBehaviour
{
    

    public GameObject object1;

    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OpenCloseObject()
    {
        if (object1.activeSelf)
        {
            object1.SetActive(false);
            
        }
        else
        {
            object1.SetActive(true);
        }
    }
    public void TimescaleStop()
    {
        // Zero timeScale stops deltaTime-driven movement and WaitForSeconds coroutines until
        // TimescaleNormal.
        Time.timeScale = 0;
    }
    public void TimescaleNormal()
    {
        Time.timeScale = 1;
    }
}
