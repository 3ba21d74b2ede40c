/*
 * Loads a scene asynchronously behind a panel with a progress slider, holds back activation until
 * loading reaches 0.9, then shows a second message for one second before switching. LoadScene is
 * the entry point. Awake publishes the instance through the static info field so that scripts such
 * as GameScene can reach it, which leaves only the most recently awakened panel reachable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingPanel : MonoBehaviour
{
    public static LoadingPanel info;
    public GameObject loadingPanel;
    public Text loadingTXT;
    public Slider slider;
    AsyncOperation aSync;
    bool loading;

    private void Awake()
    {
        info = this;
        // Outside build index 0, the panel starts visible with a full slider.
        if (SceneManager.GetActiveScene().buildIndex > 0)
        {

            loadingPanel.SetActive(true);
            slider.value = slider.maxValue;
            loadingTXT.text = "Loading";

        }
    }
    void Update()
    {

        if (loading == true)
        {
            slider.value = aSync.progress;
        }

    }
    IEnumerator Load(int scene)
    {

        aSync = SceneManager.LoadSceneAsync(scene);
        aSync.allowSceneActivation = false;
        loadingTXT.text = "Loading";
        while (true)
        {
            // While allowSceneActivation is false, progress stops at 0.9, so this value marks a
            // finished load.
            if (aSync.progress >= 0.9f)
            {
                StartCoroutine(Starting());
                yield break;
            }
            yield return new WaitForFixedUpdate();
        }
    }
    IEnumerator Starting()
    {

        loadingTXT.text = "Ready or Not...";
        yield return new WaitForSeconds(1);

        aSync.allowSceneActivation = true;
    }
    public void LoadScene(int scene)
    {
        loadingPanel.SetActive(true);
        loading = true;
        Application.backgroundLoadingPriority = ThreadPriority.Low;
        StartCoroutine(Load(scene));
    }

}
