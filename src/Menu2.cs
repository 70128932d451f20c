/*
 * Reads saved progress from PlayerPrefs when the scene starts and reports each earned achievement
 * to the active Social platform. Level milestones compare the saved LevelNum, and car achievements
 * test whether a CarN key equals 3. The callbacks ignore the result, so earned achievements are
 * reported again on every start.
 */
using UnityEngine;
public class Menu2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Achievements();
    }

    // Update is called once per frame
    void Update()
    {
    }
    void Achievements()
    {
        // Missing keys read as 0, so nothing reports on a fresh save. Each level milestone (9, 19,
        // 29, 39, 49) reports once the saved level has reached it, so none is missed.
        if (PlayerPrefs.GetInt("LevelNum") >= 9)
        {
            // The value 100 is the progress percentage, so the achievement is reported as fully
            // complete.
            Social.ReportProgress(GPGSIds.achievement_unlock_level_9, 100, (bool success) =>
            {
            });
        }
        // Only the exact value 3 counts. Any other value, including the 0 that a missing key
        // returns, reports nothing. Key CarN maps to the achievement for car N+1, so Car1 reports
        // purchase_car_2.
        if (PlayerPrefs.GetInt("Car1") == 3)
        {
            Social.ReportProgress(GPGSIds.achievement_purchase_car_2, 100, (bool success) =>
            {
            });
        }
        if (PlayerPrefs.GetInt("LevelNum") >= 19)
        {
            Social.ReportProgress(GPGSIds.achievement_unlock_level_19, 100, (bool success) =>
            {
            });
        }
        if (PlayerPrefs.GetInt("Car2") == 3)
        {
            Social.ReportProgress(GPGSIds.achievement_purchase_car_3, 100, (bool success) =>
            {
            });
        }
        if (PlayerPrefs.GetInt("LevelNum") >= 29)
        {
            Social.ReportProgress(GPGSIds.achievement_unlock_level_29, 100, (bool success) =>
            {
            });
        }
        if (PlayerPrefs.GetInt("Car3") == 3)
        {
            Social.ReportProgress(GPGSIds.achievement_purchase_car_4, 100, (bool success) =>
            {
            });
        }
        if (PlayerPrefs.GetInt("LevelNum") >= 39)
        {
            Social.ReportProgress(GPGSIds.achievement_unlock_level_39, 100, (bool success) =>
            {
            });
        }
        if (PlayerPrefs.GetInt("Car4") == 3)
        {
            Social.ReportProgress(GPGSIds.achievement_purchase_car_5, 100, (bool success) =>
            {
            });
        }
        if (PlayerPrefs.GetInt("LevelNum") >= 49)
        {
            Social.ReportProgress(GPGSIds.achievement_unlock_level_49, 100, (bool success) =>
            {
            });
        } 
        if (PlayerPrefs.GetInt("Car5") == 3)
        {
            Social.ReportProgress(GPGSIds.achievement_purchase_car_6, 100, (bool success) =>
            {
            });
        }
    }
}
