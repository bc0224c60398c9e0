/*
 * Holds the handlers that UI buttons call on the menu, level selection and level end screens.
 * Scene changes share one path: the handler assigns the target scene name to Loading.LevelName and
 * then loads the Loading scene. Level handlers check the TotalLevelsUnlocked value that
 * AndroidInApps writes and store the chosen level in CurrentLevel. The purchase handlers only
 * start a Google Play purchase, whose result arrives through the events AndroidInApps subscribes.
 * The pager methods slide the Levels panel by 1000 local units per page.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonActions : MonoBehaviour
{
	void Start()
	{
        
    }

    void Update()
    {

    }

    /// <summary>
    /// Same two steps as Store, Home and the level buttons: assign Loading.LevelName first, then
    /// load the Loading scene.
    /// </summary>
    public void MenuPlay()
    {
        Loading.LevelName = "LevelSelection";
        SceneManager.LoadScene("Loading");
    }

    /// <summary>
    /// Delegates to the static GameConfigs.mee instance, which has to exist when this button is
    /// pressed.
    /// </summary>
    public void MoreGames()
    {   
        GameConfigs.mee.ShowMoreGames();
        Debug.Log("More Games");
    }

    /// <summary>
    /// Only starts the purchase; NoAdsBuy is written later by AndroidInApps.purchaseSucceededEvent,
    /// so no state changes here.
    /// </summary>
    public void NoAds()
    {
        Prime31.GoogleIAB.purchaseProduct("com.real.robot.transport.noads");
        Debug.Log("No Ads here");
    }

    /// <summary>
    /// On success AndroidInApps sets TotalLevelsUnlocked to 25, which lets every gated LevelN
    /// handler below pass.
    /// </summary>
    public void UnlockLevels()
    {
        Prime31.GoogleIAB.purchaseProduct("com.real.robot.transport.unlocklevels");
        Debug.Log("UnlockLevels here");
    }

    public void Store()
    {
        Loading.LevelName = "Store";
        SceneManager.LoadScene("Loading");
    }

    public void Home()
    {
        Loading.LevelName = "Menu";
        SceneManager.LoadScene("Loading");
    }

    /// <summary>
    /// Moves the Levels panel one page left, 1000 local units, with a 0.3 second linear tween after
    /// a 0.01 second delay. The position is compared with exact float equality against each
    /// multiple from 0 to -11000. A press while a tween is still running therefore matches no
    /// branch and is ignored. At -12000, the last page, no branch matches either. Example: at -3000
    /// the panel tweens to -4000.
    /// </summary>
    public void LvlSelNext()
    {   
        // Find looks the panel up by name on every press, so the scene must contain an active
        // object named Levels.
        GameObject levels = GameObject.Find("Levels");
        if(levels.transform.localPosition.x == 0)
        {
            // islocal true makes x a localPosition target, matching the localPosition values
            // tested in each branch.
            iTween.MoveTo(levels, iTween.Hash("x", -1000, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if(levels.transform.localPosition.x == -1000)
        {
            iTween.MoveTo(levels, iTween.Hash("x", -2000, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if(levels.transform.localPosition.x == -2000)
        {
            iTween.MoveTo(levels, iTween.Hash("x", -3000, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if(levels.transform.localPosition.x == -3000)
        {
            iTween.MoveTo(levels, iTween.Hash("x", -4000, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if(levels.transform.localPosition.x == -4000)
        {
            iTween.MoveTo(levels, iTween.Hash("x", -5000, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if(levels.transform.localPosition.x == -5000)
        {
            iTween.MoveTo(levels, iTween.Hash("x", -6000, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if(levels.transform.localPosition.x == -6000)
        {
            iTween.MoveTo(levels, iTween.Hash("x", -7000, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if(levels.transform.localPosition.x == -7000)
        {
            iTween.MoveTo(levels, iTween.Hash("x", -8000, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if(levels.transform.localPosition.x == -8000)
        {
            iTween.MoveTo(levels, iTween.Hash("x", -9000, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if(levels.transform.localPosition.x == -9000)
        {
            iTween.MoveTo(levels, iTween.Hash("x", -10000, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if(levels.transform.localPosition.x == -10000)
        {
            iTween.MoveTo(levels, iTween.Hash("x", -11000, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if(levels.transform.localPosition.x == -11000)
        {
            // -12000 is the farthest target, so there are 13 page positions from 0 to -12000.
            iTween.MoveTo(levels, iTween.Hash("x", -12000, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
    }

    /// <summary>
    /// Mirror of LvlSelNext: moves the panel one page right, from -12000 back toward 0. At 0, or at
    /// any in-between position during a tween, no branch matches and the press does nothing.
    /// Example: at -1000 the panel tweens back to 0, the first page.
    /// </summary>
    public void LvlSelPrev()
    {   
        GameObject levels = GameObject.Find("Levels");
        if(levels.transform.localPosition.x == -1000)
        {
            iTween.MoveTo(levels, iTween.Hash("x", 0, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if(levels.transform.localPosition.x == -2000)
        {
            iTween.MoveTo(levels, iTween.Hash("x", -1000, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if(levels.transform.localPosition.x == -3000)
        {
            iTween.MoveTo(levels, iTween.Hash("x", -2000, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if(levels.transform.localPosition.x == -4000)
        {
            iTween.MoveTo(levels, iTween.Hash("x", -3000, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if(levels.transform.localPosition.x == -5000)
        {
            iTween.MoveTo(levels, iTween.Hash("x", -4000, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if(levels.transform.localPosition.x == -6000)
        {
            iTween.MoveTo(levels, iTween.Hash("x", -5000, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if(levels.transform.localPosition.x == -7000)
        {
            iTween.MoveTo(levels, iTween.Hash("x", -6000, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if(levels.transform.localPosition.x == -8000)
        {
            iTween.MoveTo(levels, iTween.Hash("x", -7000, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if(levels.transform.localPosition.x == -9000)
        {
            iTween.MoveTo(levels, iTween.Hash("x", -8000, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if(levels.transform.localPosition.x == -10000)
        {
            iTween.MoveTo(levels, iTween.Hash("x", -9000, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if(levels.transform.localPosition.x == -11000)
        {
            iTween.MoveTo(levels, iTween.Hash("x", -10000, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if(levels.transform.localPosition.x == -12000)
        {
            // Counterpart of the last step in LvlSelNext, so both methods cover the same 13
            // positions.
            iTween.MoveTo(levels, iTween.Hash("x", -11000, "time", .3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
    }

    /// <summary>
    /// Level 1 has no unlock check, matching checkLocks, which only sets buttons Level2 to Level25.
    /// CurrentLevel is stored in PlayerPrefs, so the value outlives the scene change to Loading and
    /// MainLevel.
    /// </summary>
    public void Level1()
    {   
        PlayerPrefs.SetInt("CurrentLevel", 1);
        Loading.LevelName = "MainLevel";
        SceneManager.LoadScene("Loading");
    }

    /// <summary>
    /// Each LevelN handler repeats this pattern: proceed only when TotalLevelsUnlocked is at least
    /// N, otherwise return silently. With the key unset GetInt returns 0, so only Level1 can start;
    /// after the unlock purchase the value is 25 and every handler passes. Example: with 7 stored,
    /// Level7 loads and Level8 does nothing.
    /// </summary>
    public void Level2()
    {   
        // The value is read on every press, so a purchase recorded while this screen is open
        // counts at the next click.
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 2)
        {
            PlayerPrefs.SetInt("CurrentLevel", 2);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    public void Level3()
    {   
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 3)
        {
            PlayerPrefs.SetInt("CurrentLevel", 3);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    public void Level4()
    {   
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 4)
        {
            PlayerPrefs.SetInt("CurrentLevel", 4);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    public void Level5()
    {   
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 5)
        {
            PlayerPrefs.SetInt("CurrentLevel", 5);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    public void Level6()
    {   
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 6)
        {
            PlayerPrefs.SetInt("CurrentLevel", 6);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    public void Level7()
    {   
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 7)
        {
            PlayerPrefs.SetInt("CurrentLevel", 7);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    public void Level8()
    {   
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 8)
        {
            PlayerPrefs.SetInt("CurrentLevel", 8);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    public void Level9()
    {   
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 9)
        {
            PlayerPrefs.SetInt("CurrentLevel", 9);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    /// <summary>
    /// The check applies on click regardless of the button's interactable state set by checkLocks,
    /// so a press is refused even if the button was left enabled.
    /// </summary>
    public void Level10()
    {   
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 10)
        {
            PlayerPrefs.SetInt("CurrentLevel", 10);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    public void Level11()
    {   
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 11)
        {
            PlayerPrefs.SetInt("CurrentLevel", 11);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    public void Level12()
    {   
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 12)
        {
            PlayerPrefs.SetInt("CurrentLevel", 12);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    public void Level13()
    {   
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 13)
        {
            PlayerPrefs.SetInt("CurrentLevel", 13);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    public void Level14()
    {   
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 14)
        {
            PlayerPrefs.SetInt("CurrentLevel", 14);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    public void Level15()
    {   
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 15)
        {
            PlayerPrefs.SetInt("CurrentLevel", 15);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    public void Level16()
    {   
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 16)
        {
            PlayerPrefs.SetInt("CurrentLevel", 16);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    public void Level17()
    {   
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 17)
        {
            PlayerPrefs.SetInt("CurrentLevel", 17);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    public void Level18()
    {   
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 18)
        {
            PlayerPrefs.SetInt("CurrentLevel", 18);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    public void Level19()
    {   
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 19)
        {
            PlayerPrefs.SetInt("CurrentLevel", 19);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    public void Level20()
    {   
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 20)
        {
            PlayerPrefs.SetInt("CurrentLevel", 20);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    public void Level21()
    {   
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 21)
        {
            PlayerPrefs.SetInt("CurrentLevel", 21);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    public void Level22()
    {   
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 22)
        {
            PlayerPrefs.SetInt("CurrentLevel", 22);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    public void Level23()
    {   
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 23)
        {
            PlayerPrefs.SetInt("CurrentLevel", 23);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    public void Level24()
    {   
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 24)
        {
            PlayerPrefs.SetInt("CurrentLevel", 24);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    /// <summary>
    /// Highest level; the check passes only when TotalLevelsUnlocked reaches 25, the value the
    /// unlock purchase writes directly.
    /// </summary>
    public void Level25()
    {   
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 25)
        {
            PlayerPrefs.SetInt("CurrentLevel", 25);
            Loading.LevelName = "MainLevel";
            SceneManager.LoadScene("Loading");
        }
    }

    /// <summary>
    /// Returns to level selection instead of starting the next level; CurrentLevel is left
    /// unchanged.
    /// </summary>
    public void LcNextBtn()
    {
        Loading.LevelName = "LevelSelection";
        SceneManager.LoadScene("Loading");
    }

    /// <summary>
    /// Loads MainLevel again through the Loading scene without touching CurrentLevel, so the same
    /// stored level is played again.
    /// </summary>
    public void LcRetryBtn()
    {
        Loading.LevelName = "MainLevel";
        SceneManager.LoadScene("Loading");    
    }
}
