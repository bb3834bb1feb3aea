/*
 * Application-level singleton that holds the game controller and keeps level progress in
 * PlayerPrefs. The static level properties read and write PlayerPrefs directly, bounded by the
 * LevelTemplate count, and the prompt checks use them to decide when rating, notifications and ads
 * apply. On start it initializes the scene references, plays music, builds the unlock table from
 * icon entries, loads the main page and starts the current level.
 */
using UnityEngine;
using System.Collections.Generic;

public class ClientApp : SingleMono<ClientApp>
{
    public GameController m_kGameControler;

    public const int MT_LEVEL_BASE = 1000;

    public Dictionary<int, bool> m_kUnLockedIcecreamDic = new Dictionary<int, bool>();

    static int currentLevelID = 1;
    static int unlockedMaxLevel = 1;

    public static int CurrentLevelID
    {
        set
        {
            // Out-of-range values wrap around: with 10 levels, 11 becomes 1 and 0 becomes 10, so
            // stepping past either end cycles through the levels.
            if (value > LevelTemplate.Lis().Count)
            {
                currentLevelID = 1;
            }
            else if (value < 1)
            {
                currentLevelID = LevelTemplate.Lis().Count;
            }
            else
            {
                currentLevelID = value;
            }
            PlayerPrefs.SetInt("CurrentLevelID", currentLevelID);
            PlayerPrefs.Save();
        }

        get
        {
            // The getter always rereads PlayerPrefs and clamps only downward to the level count;
            // for example, a stored 12 with 10 levels returns 10.
            currentLevelID = PlayerPrefs.GetInt("CurrentLevelID", 1);
            if (currentLevelID > LevelTemplate.Lis().Count)
            {
                currentLevelID = LevelTemplate.Lis().Count;
            }
            return currentLevelID;
        }

    }

    public static int UnlockedMaxLevel
    {
        set
        {
            // The stored value only rises and never falls, and it is capped at one past the level
            // count; with 10 levels, setting 15 stores 11.
            unlockedMaxLevel = PlayerPrefs.GetInt("UnlockedMaxLevel", 1);
            if (value > unlockedMaxLevel)
            {
                if (value >= LevelTemplate.Lis().Count + 1)
                {
                    PlayerPrefs.SetInt("UnlockedMaxLevel", LevelTemplate.Lis().Count + 1);
                }
                else {
                    PlayerPrefs.SetInt("UnlockedMaxLevel", value);
                }
                PlayerPrefs.Save();
            }
        }

        get
        {
            unlockedMaxLevel = PlayerPrefs.GetInt("UnlockedMaxLevel", 1);
            return unlockedMaxLevel;
        }
    }

    private RenveVanHelper.LevelState currentLevelState = RenveVanHelper.LevelState.Levelout;
    public RenveVanHelper.LevelState CurrentLevelState
    {
        set
        {
            currentLevelState = value;
        }
        get
        {
            return currentLevelState;
        }
    }

    public static bool IsShowFirstTimeRate()
    {
        if (UnlockedMaxLevel == 2 && CurrentLevelID == 2)
            return true;

        return false;
    }


    public static bool IsShowNotification()
    {
        if (UnlockedMaxLevel == 3 && CurrentLevelID == 3)
            return true;

        return false;
    }

    public static bool IsCanPlayAds()
    {
        if (UnlockedMaxLevel > 3)
            return true;

        if (CurrentLevelID > 3)
            return true;

        return false;
    }



    protected override void OnAwake()
    {
        base.OnAwake();
    }

    protected override void OnStart()
    {
        base.OnStart();

        // Init must run before the main page loads, because it fills SceneConstant.UIContainer,
        // which is used below as the page's parent.
        GameInitialization.GetInstance().Init();

        Voice.PlayBgMusic();

        // 读取解锁数据
        LoadTuJianUnLockData();

        m_kGameControler.mainPage = ResourcesManage.LoadPrefab<MainPage>("Prefab/UI/MainPage", 
            SceneConstant.UIContainer.transform, Vector3.zero, Vector3.zero, Vector3.one);

        m_kGameControler.InitGame(CurrentLevelID, false);
    }

    public void LoadTuJianUnLockData()
    {
        m_kUnLockedIcecreamDic.Clear();

        int iceCream_size = IconTemplate.Lis().Count;

        for (int i = 0; i < iceCream_size; i++)
        {
            bool unLocked = false;
            IconTemplate iconTemplate = IconTemplate.Lis()[i];
            // Only icons whose percentage is exactly "100" enter the table. An icon counts as
            // unlocked when its numeric key is below the highest unlocked level, and a non-numeric
            // key throws from Convert.ToInt32.
            if (!iconTemplate.percentage.Equals("100"))
                continue;
            if (UnlockedMaxLevel > System.Convert.ToInt32(iconTemplate.key))
            {
                unLocked = true;
            }
            else {
                unLocked = false;
            }

            if(!m_kUnLockedIcecreamDic.ContainsKey(System.Convert.ToInt32(iconTemplate.key)))
                m_kUnLockedIcecreamDic.Add(System.Convert.ToInt32(iconTemplate.key), unLocked);
        }

    }

    /// <summary>
    /// Marks one level's icon as unlocked and adds the entry if it is missing; icons below "100"
    /// percent are ignored, as in LoadTuJianUnLockData.
    /// </summary>
    public void AddNewUnLockedIcecream(int levelID)
    {
        IconTemplate iconTemplate = IconTemplate.Tem(levelID);
        if (!iconTemplate.percentage.Equals("100"))
            return;
        if (m_kUnLockedIcecreamDic.ContainsKey(levelID))
            m_kUnLockedIcecreamDic[levelID] = true;
        else
            m_kUnLockedIcecreamDic.Add(levelID, true);
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
    }
}
