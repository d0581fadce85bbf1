/*
 * Hides the object it sits on and sets time back to normal speed.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour
{
    public void MenuOff()
    {
        gameObject.SetActive(false);
        Time.timeScale = 1f;
    }
}
