/*
 * Shows the hint and level-complete panels when other scripts ask, and keeps the last awoken
 * manager in instance; HandClick only sets raycasthit's static handcheck flag.
 */
using UnityEngine;

public class UIManager : MonoBehaviour
{
    public static UIManager instance;
    public GameObject HandDrop;
    public GameObject Hint3Panel;
    public GameObject LevelCompletePanel;

    void Awake()
    {
        instance = this;
    }

    public void hint3()
    {
        Hint3Panel.SetActive(true);
    }

    public void LevelComplete()
    {
        LevelCompletePanel.SetActive(true);
    }

    // Called by the Hand button when pressed.
    public void HandClick()
    {
        raycasthit.handcheck = true;
    }
}
