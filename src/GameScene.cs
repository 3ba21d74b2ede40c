/*
 * Asks the shared LoadingPanel instance to load build-index scene 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class GameScene : MonoBehaviour
{
    public void gameScene()
    {
        LoadingPanel.info.LoadScene(1);
    }
}
