/*
 * Opens pageUrl in a browser; SendLove also, after two seconds, sets loveSent, adds 500 each to
 * pick, wood and water on the shared GameInformation, shows sentLove for three seconds, then hides
 * this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class URLOpen : MonoBehaviour
{
    public string pageUrl;
    public GameObject sentLove;

    public void GoToURL()
    {
        Application.OpenURL(pageUrl);
    }

    public void SendLove()
    {
        // The coroutine is started by its name as a string, so renaming SendingLove breaks this
        // call without a compile error.
        StartCoroutine("SendingLove");
        Application.OpenURL(pageUrl);
    }

    IEnumerator SendingLove()
    {
        yield return new WaitForSeconds(2f);
        
        GameInformation.information.loveSent = 1;
        GameInformation.information.pick += 500;
        GameInformation.information.wood += 500;
        GameInformation.information.water += 500;
        sentLove.SetActive(true);
        yield return new WaitForSeconds(3f);
        sentLove.SetActive(false);
        // Runs last, because deactivating this object stops any coroutines running on it.
        DeactivateObject();
    }

    void DeactivateObject()
    {
        this.gameObject.SetActive(false);
    }
}
