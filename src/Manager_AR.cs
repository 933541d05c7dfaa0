/*
 * Drives one level's HUD and goal. Start resets the static scores and shows the level number and
 * mission text, and Update copies the floored global score into the score label every frame. Each
 * frame ScoreChecker compares that score with the current level's target, 100 × (level + 1). Once
 * the target is reached it calls ClearUI and schedules success three seconds later, which calls
 * the inherited Complete. CamRotate steps the follow camera's X angle by quarter turns, and
 * playgamee closes the mission dialog.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Manager_AR : GameDailogue_12
{
    // Start is called before the first frame update

    int Camswitcher = 0;
    public Text SText;
    public Text Level;
    public GameObject DialogePanel;

    /// <summary>
    /// Static fields keep their values across scene loads, so Start sets both back to zero.
    /// </summary>
    public static int currentscore;
    public static int currentLevelscore;
    public Text statementtext;



    void Start()
    {
        DialogePanel.GetComponent<Animator>().enabled = true;
        Time.timeScale = 1;
        currentscore = 0;
        currentLevelscore = 0;

        Level.text = Globalscript.currentlevel.ToString();
        Debug.Log("Level :" + Globalscript.currentlevel);
        MissionStatements();
    }



    void Update()
    {
        currentscore = Mathf.FloorToInt(Globalscript.Score);
        SText.text = currentscore.ToString();

        // Adds the whole current score again on each frame this runs, not just the change since
        // the last frame.
        currentLevelscore = currentLevelscore + currentscore;
        ScoreChecker();


    }
    public void CamRotate()
    {
        // Press sequence: 1 gives 90, 2 gives 180, 3 gives 270, and 4 gives 360 with the counter
        // reset, so a fifth press gives 90 again.
        Camswitcher++;
        if (Camswitcher == 1)
        {
            SmoothFollow.instance.X = 90;
        }
        else if (Camswitcher == 2)
        {
            SmoothFollow.instance.X = 180;
        }
        else if(Camswitcher == 3)
        {
            SmoothFollow.instance.X = 270;
        }
        else if (Camswitcher == 4)
        {
            SmoothFollow.instance.X = 360;
            Camswitcher = 0;
        }

    }

    public void MissionStatements()
    {
        // Levels outside 1 to 10 match no branch and keep whatever text statementtext already
        // shows.
        if (Globalscript.currentlevel == 1)
        {
            statementtext.text = "Destroy the Clan ! Earn 200 points to complete the Mission";
        }
        else if (Globalscript.currentlevel == 2)
        {
            statementtext.text = "Destroy City and Gather 300 points to Complete this Mission!";

        }
        else if (Globalscript.currentlevel == 3)
        {
            statementtext.text = "Destroy the Clan ! Earn 400 points to complete the Mission!";

        }
        else if (Globalscript.currentlevel == 4)
        {
            statementtext.text = "Destroy City and Gather 500 points to Complete this Mission!";

        }
        else if (Globalscript.currentlevel == 5)
        {
            statementtext.text = "Destroy the Clan ! Earn 600 points to complete the Mission";

        }
        else if (Globalscript.currentlevel == 6)
        {
            statementtext.text = "Destroy City and Gather 700 points to Complete this Mission!";

        }
        else if (Globalscript.currentlevel == 7)
        {
            statementtext.text = "Yes  ! Hit the city and earn 800 Points to complete Mission";
        }
        else if (Globalscript.currentlevel == 8)
        {
            statementtext.text = "Yes  ! Hit the city and earn 900 Points to complete Mission";
        }
        else if (Globalscript.currentlevel == 9)
        {
            statementtext.text = "Destroy City and Gather 1000 points to Complete this Mission!";
        }
        else if (Globalscript.currentlevel == 10)
        {
            statementtext.text = "Destroy City and Gather 1100 points to Complete this Mission!";
        }


        ClearUI();

    }
    public void playgamee()
    {
        DialogePanel.SetActive(false);
        ShowUI();
        Time.timeScale = 1;
    }

    /// <summary>
    /// Called by name through Invoke in ScoreChecker, so renaming it breaks the delayed completion.
    /// </summary>
    public void success()
    {
        Complete();
    }

    public void ScoreChecker()
    {
        // Update calls this every frame, so without this guard each frame past the target would
        // queue another success call during the three-second delay.
        if (IsInvoking("success") || LevelCompletePanel.activeSelf) return;

        // Targets grow by 100 per level, so level 3 needs 400. The score is floored first, so
        // 399.9 in Globalscript.Score becomes 399 and does not complete the level.
        if (currentscore >= 200 &&  Globalscript.currentlevel == 1 )
        {
            ClearUI();
            Invoke("success", 3);
        }
        if (currentscore >= 300 && Globalscript.currentlevel == 2)
        {
            ClearUI();
            Invoke("success", 3);
        }
        if (currentscore >= 400 && Globalscript.currentlevel == 3)

        {
            ClearUI();
            Invoke("success", 3);
        }
        if (currentscore >= 500 && Globalscript.currentlevel == 4)
        {
            ClearUI();
            Invoke("success", 3);
        }
        if (currentscore >= 600 && Globalscript.currentlevel == 5)
        {
            ClearUI();
            Invoke("success", 3);
        }
        if (currentscore >= 700 && Globalscript.currentlevel == 6)
        {
            ClearUI();
            Invoke("success", 3);
        }
        if (currentscore >= 800 && Globalscript.currentlevel == 7)
        {
            ClearUI();
            Invoke("success", 3);
        }

        if (currentscore >= 900 && Globalscript.currentlevel == 8)
        {
            ClearUI();
            Invoke("success", 3);
        }
        if (currentscore >= 1000 && Globalscript.currentlevel == 9)
        {
            ClearUI();
            Invoke("success", 3);
        }
        if (currentscore >= 1100 && Globalscript.currentlevel == 10)
        {
            ClearUI();
            Invoke("success", 3);
        }
    }

    public void ScoreUpdater()
    {
        currentscore = Mathf.FloorToInt(Globalscript.Score);
        SText.text = currentscore.ToString();
        // Saves the floored score under the "Score" key before the level check runs.
        PlayerPrefs.SetInt("Score", currentscore);
        ScoreChecker();
    }
    


}
