/*
 * Hides or shows the game UI, and Complete shows the level-complete panel and freezes scaled time
 * by setting time scale to zero.
 */
using UnityEngine;

public class GameDailogue_12 : MonoBehaviour
{
    public GameObject GameUI;
    public GameObject LevelCompletePanel;

    public void ClearUI()
    {
        GameUI.SetActive(false);
    }

    public void ShowUI()
    {
        GameUI.SetActive(true);
    }

    public void Complete()
    {
        LevelCompletePanel.SetActive(true);
        Time.timeScale = 0;
    }
}
