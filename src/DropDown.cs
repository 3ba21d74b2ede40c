/*
 * Animates a container's vertical scale toward 1 when open and toward 0 when closed; OpenContainer
 * flips the state.
 */
using UnityEngine;
using UnityEngine.UI;

public class DropDown : MonoBehaviour {

    public RectTransform container;

    public bool isOpen;

    private void Update() {
        Vector3 scale = container.localScale;
        // At 60 frames per second the factor is 0.2, so each frame closes a fifth of the remaining
        // gap.
        scale.y = Mathf.Lerp(scale.y, isOpen ? 1 : 0, Time.deltaTime * 12);
        container.localScale = scale;
    }

    public void OpenContainer()
    {
        if (!isOpen)
            isOpen = true;
        else
            isOpen = false;
    }
}
