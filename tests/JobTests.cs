using System.Linq;
using Exploder.Demo;
using LanleRex;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using State = LanleRex.DailyRewardUI.DailyRewardState;

/// <summary>One short test for each job of the game, through the example's scenes.</summary>
public class JobTests : SceneTest
{
    [Fact]
    public void NoNetworkNoticeShowsAndClosesAndFollowsReachability()
    {
        Play(1);
        Run("Connectionavailabilty ShowNonetworkPanel");
        Assert.True(Active("NoNetworkPanel"));
        Assert.Equal(0, Time.timeScale);
        Run("Connectionavailabilty CloseNonetworkPanel");
        Assert.False(Active("NoNetworkPanel"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(Application.internetReachability != NetworkReachability.NotReachable, Get<Connectionavailabilty>().InternetConectionAvailable());
    }

    [Fact]
    public void DailyRewardCalendarClaimsCountsDownAdvancesResetsAndCloses()
    {
        Run("scene menu", "frames 1");
        var days = PlayerLoop.Objects.SelectMany(go => go.GetComponents<DailyRewardUI>()).ToArray();
        Assert.Equal(State.UNCLAIMED_AVAILABLE, days[0].state);
        Assert.Equal("Claim now", Object("Day 1 state").GetComponent<Text>().text);

        Run("DailyRewardsPanel ClaimBtnClick", "frames 1");
        Assert.True(Active("GotRewardPopUp"));
        Assert.Equal("You got 100 coins!", Object("GotRewardPopUp").GetComponent<Text>().text);
        Assert.Equal(State.CLAIMED, days[0].state);
        Assert.Equal(State.UNCLAIMED_UNAVAILABLE, days[1].state);
        Assert.StartsWith("Come back in 23:59:", Object("TimeDue").GetComponent<Text>().text);
        Assert.False(Active("ClaimButton"));

        Run("DailyRewardsPanel AdvanceHourBtnClick", "frames 1");
        Assert.StartsWith("Come back in 22:59:", Object("TimeDue").GetComponent<Text>().text);
        Run("DailyRewardsPanel AdvanceDayBtnClick", "DailyRewardsPanel CloseRewardPnlBtnClick");
        Assert.Equal(State.UNCLAIMED_AVAILABLE, days[1].state);
        Assert.False(Active("GotRewardPopUp"));

        Run("DailyRewardsPanel ResetBtnClick", "frames 1");
        Assert.Equal(State.UNCLAIMED_AVAILABLE, days[0].state);
        Assert.Equal(State.UNCLAIMED_UNAVAILABLE, days[1].state);
        Run("DailyRewardsPanel ClaimBtnClick", "DailyRewardsPanel closeBtnClick");
        Assert.False(Active("RewardPanel"));
    }

    [Fact]
    public void ClaimedRewardsAddToTheSavedTotal()
    {
        Run("scene menu", "DailyRewardsPanel ClaimBtnClick", "DailyRewardsPanel AdvanceDayBtnClick", "DailyRewardsPanel ClaimBtnClick");
        Assert.Equal(300, PlayerPrefs.GetInt("MY_REWARD_KEY"));
    }

    [Fact]
    public void CursorLocksAndUnlocksByFlagAndKeys()
    {
        Play(1);
        Run("set CursorLocking.LockCursor true", "frames 1");
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        Assert.False(Cursor.visible);
        Run("key Escape", "frames 2");
        Assert.Equal(CursorLockMode.None, Cursor.lockState);
        Assert.True(Cursor.visible);
        Assert.False(CursorLocking.IsLocked);
        Run("key L", "frames 2");
        Assert.True(CursorLocking.IsLocked);
    }

    [Fact]
    public void TouchInputFiresZoomsCrouchesResetsAndBuysAmmo()
    {
        Play(1);
        Run("FPSWeaponInputController FirePressed", "FPSWeaponInputController ZoomPressed", "FPSWeaponInputController Crouched");
        var input = Get<FPSWeaponInputController>();
        Assert.True(input.isFirePressed && input.isZoomPressed && input.isCrouched);
        Assert.True(Active("StandButton"));
        Assert.False(Active("SitButton"));
        Run("FPSWeaponInputController ResetInput", "FPSWeaponInputController Crouched");
        Assert.False(input.isFirePressed || input.isZoomPressed || input.isCrouched);
        Assert.True(Active("SitButton"));
        Run("FPSWeaponInputController PurchaseBullet", "FPSWeaponInputController PurchaseGernades");
        Assert.Equal(10, Get<weaponselector>().ammo[1]);
        Assert.Equal(10, Get<weaponselector>().grenade);
    }

    [Fact]
    public void GameModeIsSaved()
    {
        Run("scene menu", "GameModeCotroller TeamGameMode");
        Assert.Equal(1, PlayerPrefs.GetInt("GameMode"));
        Run("GameModeCotroller AloneGameMode");
        Assert.Equal(0, PlayerPrefs.GetInt("GameMode"));
    }

    [Fact]
    public void LevelNotificationShowsTheLevelsTextAndTimerHidesAndShowsRunTimeNotices()
    {
        Play(3);
        Run("GamePlayNotificationController ShowGamePlayNotification", "frames 10");
        Assert.Equal("Follow the Radar and Pick Secret Documents!", Get<GamePlayNotificationController>()._notificationText.text);
        Assert.True(Active("NotificationPanel"));
        Assert.Equal("29", Object("TimerPanel").GetComponent<Text>().text);
        Run("GamePlayNotificationController HideGamePlayNotification");
        Assert.False(Active("NotificationPanel"));
        Run("RuntimeNotification ShowRunTimeNotification Careful");
        Assert.Equal("Careful", Get<GamePlayNotificationController>()._notificationText.text);
        Assert.True(Active("NotificationPanel"));

        foreach (var level in new[] { 7, 9 })
        {
            Play(level);
            Run("set EnemyCounter.EnemiesLeft 0", "GamePlayNotificationController ShowGamePlayNotification");
            Assert.True(Active("TimerPanel"));
        }
    }

    [Fact]
    public void GameplayScreensTypeTheObjectiveCompleteTheLevelAndGoOn()
    {
        Play(1);
        Run("frames 30");
        Assert.Equal("Objective 1", Object("ObjectivePanel").GetComponent<Text>().text);
        Run("GamePlayUIController ObjectstartBtnClikck", "set EnemyCounter.EnemiesLeft 0", "enter WeaponPicker", "frames 80");
        Assert.True(Active("LevelUpPanel") && Active("NextLevelButton"));
        Assert.Equal("Level 1 done", Object("LevelUpPanel").GetComponent<Text>().text);
        Assert.Equal(0, Time.timeScale);
        Run("GamePlayUIController NextLevelButton");
        Assert.True(Active("LoadingLevelPanel"));
        Assert.Equal(2, PlayerPrefs.GetInt("LevelNumber"));
        Assert.Equal(1, PlayerPrefs.GetInt("EasyLevelUnlock"));
    }

    [Fact]
    public void GameplayScreensPauseResumeFailReplayAndHome()
    {
        Play(1);
        Run("GamePlayUIController PauseBtnClick");
        Assert.True(Active("PausePanel") && !Active("GamePlayPanel"));
        Run("GamePlayUIController ResumeBtnClick");
        Assert.True(!Active("PausePanel") && Active("GamePlayPanel") && Time.timeScale == 1);

        Run("GamePlayUIController RewardedVideoBtnClick");
        Assert.True(Active("RewardedVideoPanel") && Time.timeScale == 0);
        Run("GamePlayUIController YesWatchVideoBtClick");
        Assert.True(Active("NoNetworkPanel") && !Active("RewardedVideoPanel"));
        Run("Connectionavailabilty CloseNonetworkPanel", "set GamePlayUIController.MineExploded true", "GamePlayUIController NoWatchVideoBtClick", "frames 30");
        Assert.True(Active("LevelFailedPanel"));
        Assert.StartsWith("Mine ", Object("LevelFailedPanel").GetComponent<Text>().text);
        Assert.Equal(0, Time.timeScale);

        Run("GamePlayUIController ReplayBtnClick");
        Assert.True(Active("LoadingLevelPanel") && !Active("LevelFailedPanel"));
        Run("GamePlayUIController HomeBtClick");
        Assert.True(Active("LoadingMenuPanel"));
    }

    [Fact]
    public void CoinAndScoreLabelsFollowTheStore()
    {
        PlayerPrefs.SetInt("TotalScore", 250);
        Run("scene menu", "frames 1");
        Assert.Equal("250", Object("CoinsCount").GetComponent<Text>().text);
        Play(1);
        Run("set StoreController.score 40", "frames 1");
        Assert.Equal("40", Object("ScoreText").GetComponent<Text>().text);
    }

    [Fact]
    public void LevelSelectLocksByDifficultyLoadsALevelAndGoesBack()
    {
        PlayerPrefs.SetInt("DontRepeate", 1);
        PlayerPrefs.SetInt("Difficulty", 1);
        PlayerPrefs.SetInt("MediamLevelUnlock", 3);
        var output = Run("scene menu", "frames 1");
        Assert.True(Object("Level 3").GetComponent<Button>().interactable && !Active("Lock 3"));
        Assert.True(!Object("Level 4").GetComponent<Button>().interactable && Active("Lock 4"));
        output = Run("LevelController LevelIndex 2");
        Assert.Equal(2, PlayerPrefs.GetInt("LevelNumber"));
        Assert.True(Active("WeaponSelectionPanel") && !Active("LevelSelectPanel"));
        Assert.Contains("ad 0 would show", output);
        output = Run("LevelController BackButton");
        Assert.True(Active("GameDifficultyPanel"));
        Assert.Contains("ad 1 would show", output);
    }

    [Fact]
    public void AudioFollowsPauseAndObjectiveOkClosesThePanel()
    {
        Play(1);
        Run("GamePlayUIController PauseBtnClick", "frames 1");
        Assert.Equal(0, AudioListener.volume);
        Run("GamePlayUIController ResumeBtnClick", "frames 1");
        Assert.Equal(1, AudioListener.volume);
        Assert.True(Active("ObjectivePanel"));
        Run("ObjectiveController OkButon");
        Assert.False(Active("ObjectivePanel"));
    }

    [Fact]
    public void PainFlashFadesOut()
    {
        Play(1);
        Run("PainFade FadeIn 1,0,0,0.8 1", "frames 2");
        var image = Object("PainImage").GetComponent<Image>();
        Assert.Equal(1, image.color.r);
        Assert.InRange(image.color.a, 0.5f, 0.8f);
        Run("frames 10");
        Assert.Equal(0, image.color.a);
    }

    [Fact]
    public void HealingTakesAMedkitOrSaysWhyNot()
    {
        Play(1);
        var player = Get<playercontroller>();
        player.hitpoints = 50;
        Run("PlayerHealthManager HealPlayerBtclick");
        Assert.Equal(75, player.hitpoints);
        Assert.Equal(0, StoreController.Instance.TotalHealthPackets);

        Run("PlayerHealthManager HealPlayerBtclick");
        Assert.Equal(75, player.hitpoints);
        Assert.True(Active("NoMedkitPanel") && Time.timeScale == 0 && !Active("Aim"));

        Time.timeScale = 1;
        player.hitpoints = 90;
        Run("PlayerHealthManager HealPlayerBtclick");
        Assert.True(Active("HealthFullPanel"));
        Run("frames 21");
        Assert.False(Active("HealthFullPanel"));
        Assert.Equal(90, player.hitpoints);
    }

    [Fact]
    public void WeaponPreviewShowsTheSavedSelectionAndCyclesUnlockedWeapons()
    {
        PlayerPrefs.SetInt("UnlockedWeaponIndex", 1);
        PlayerPrefs.SetInt("SlectedWeaponIndex", 1);
        var output = Run("scene menu");
        Assert.Contains("Weapon 2 preview plays Demo", output);
        Assert.True(Active("Weapon 2 preview") && !Active("Weapon 1 preview") && !Active("Weapon 3 preview"));
        Assert.True(Get<WeaponBehavior>().haveWeapon);
        Run("PlayerWeaponUnlock ChangeWeapon");
        Assert.True(Active("Weapon 1 preview") && !Active("Weapon 2 preview"));
        Run("PlayerWeaponUnlock ChangeWeapon");
        Assert.True(Active("Weapon 2 preview"));
    }

    [Fact]
    public void ShareSendsTitleAndLinkToTheAndroidPlugin()
    {
        var output = Run("SocialNetworks ShareURL Title http://example.org");
        Assert.Contains("com.myplugin.test.ShareClass.ShareOnClick(Title\nhttp://example.org)", output.Replace("\r", ""));
    }

    [Fact]
    public void ItemStoreSellsForCoinsAndOffersPricesWhenShort()
    {
        PlayerPrefs.SetInt("TotalScore", 500);
        Run("scene menu", "StorePanel PurchaseGernade 3", "StorePanel PurchaseMeidKit 2", "frames 1");
        Assert.Equal("150", Object("StoreCoins").GetComponent<Text>().text);
        Assert.Equal(3, StoreController.Instance.TotalGernades);
        Assert.Equal(2, StoreController.Instance.TotalHealthPackets);

        Run("StorePanel PurchaseMeidKit 2");
        Assert.True(Active("WatchVideoPanel"));
        Assert.Equal((1.5).ToString() + " $", Object("PurchaseButton").GetComponent<Text>().text);
        Assert.Equal(150, StoreController.Instance.totalScore);
        Run("StorePanel CloseWathVdeoPanel");
        Assert.False(Active("WatchVideoPanel"));
    }

    [Fact]
    public void WeaponShopBrowsesBuysEquipsAndGoesBack()
    {
        var output = Run("scene menu", "LevelController LevelIndex 1", "frames 1", "HorizontalScrollSnap GoToScreen 1", "frames 1");
        Assert.Contains("Weapon 1 mesh plays Demo", output);
        Assert.Contains("Weapon 2 mesh plays Demo", output);
        Assert.True(Active("Weapon 2 mesh") && !Active("Weapon 1 mesh") && Active("Weapon 2 locked") && Active("BuyButton"));
        Assert.Equal("500", Object("WeaponPrice").GetComponent<Text>().text);

        Run("WeaponStore Purchase");
        Assert.True(Active("InsufficientCoinsPanel"));
        Run("WeaponStore UnSuffiecientNo", "set StoreController.totalScore 600", "WeaponStore Purchase");
        Assert.True(Active("ConfirmPurchasePanel"));
        Run("WeaponStore PurchaseYes", "frames 1");
        Assert.Equal(100, StoreController.Instance.totalScore);
        Assert.Equal(1, PlayerPrefs.GetInt("Weapon_1"));
        Assert.Equal(1, PlayerPrefs.GetInt("UnlockedWeaponIndex"));
        Assert.True(Active("EquipButton") && !Active("Weapon 2 locked"));

        Run("WeaponStore EquipButtonClick");
        Assert.Equal(1, PlayerPrefs.GetInt("SlectedWeaponIndex"));
        Assert.True(Active("LoadingPanel") && !Active("WeaponSelectionPanel"));
        Run("WeaponStore BackBtnClick");
        Assert.True(Active("LevelSelectPanel"));
    }

    [Fact]
    public void BoatFollowsItsWaypoints()
    {
        Play(1);
        Run("frames 10");
        var boat = Object("Boat").transform;
        Assert.Equal(new Vector3(0, 0, 4), boat.position);
        Run("frames 100");
        Assert.Equal(new Vector3(10, 0, 10), boat.position);
    }

    [Fact]
    public void LevelStartPlacesThePlayerSetsCountsAndGivesTheStarterGiftOnce()
    {
        Play(3);
        Assert.Equal(new Vector3(30, 0, 0), Object("Player").transform.position);
        Assert.Equal(new Vector3(0, 60, 0), Object("Player").transform.eulerAngles);
        Assert.True(Active("Level 3 content") && !Active("Level 1 content"));
        Assert.Equal(5, EnemyCounter._instance.EnemiesLeft);
        Assert.Equal(1, EnemyCounter._instance.TaskLeft);
        Assert.Equal(0, StoreController.Instance.TotalGernades);
        Play(1);
        Play(1);
        Assert.Equal(2, StoreController.Instance.TotalGernades);
        Assert.Equal(1, StoreController.Instance.TotalHealthPackets);
    }

    [Fact]
    public void RemoteBombWarnsInRangeAndDetonates()
    {
        Play(1);
        Run("enter remotebomb");
        Assert.Equal(7, Get<SphereCollider>().radius);
        Assert.Equal("Run away you are in range of Bomb", Object("NotificationPanel").GetComponent<Text>().text);
        Assert.True(Active("NotificationPanel"));
        Run("exit remotebomb");
        Assert.False(Active("NotificationPanel"));
        Run("remotebomb detonate", "frames 7");
        Assert.NotNull(Object("RemoteBomb"));
        Run("frames 1");
        Assert.Null(Object("RemoteBomb"));
        Assert.True(Active("Explosion(Clone)"));
    }

    [Fact]
    public void SecretDocumentsWaitForTheEnemiesThenCompleteTheTask()
    {
        Play(3);
        var output = Run("enter secretbook");
        Assert.Contains("SecretBook plays Buzzer", output);
        Assert.True(Get<AI>().huntPlayer);
        Assert.Equal("Kill all enemies first !", Object("NotificationPanel").GetComponent<Text>().text);
        Run("frames 50");
        Assert.False(Active("NotificationPanel"));

        Run("set EnemyCounter.EnemiesLeft 0", "enter secretbook");
        Assert.Equal(0, EnemyCounter._instance.TaskLeft);
        Assert.False(Get<MapMarker>().isActive);
        Run("frames 10");
        Assert.Null(Object("SecretBook"));
        Run("frames 60");
        Assert.True(Active("LevelUpPanel"));
    }

    [Fact]
    public void WeaponPickUpWaitsForTheEnemiesThenSwapsTheWeapon()
    {
        Play(1);
        Run("enter WeaponPicker");
        Assert.Equal("Kill all enemies first !", Object("NotificationPanel").GetComponent<Text>().text);
        Assert.Equal(1, EnemyCounter._instance.TaskLeft);

        Run("set EnemyCounter.EnemiesLeft 0", "enter WeaponPicker");
        Assert.False(Active("Player weapon 1"));
        Run("frames 1");
        Assert.True(Active("Player weapon 2"));
        Assert.Equal(1, Get<weaponselector>().currentWeapon);
        Assert.Equal(1, PlayerPrefs.GetInt("Weapon_1"));
        Assert.Equal(1, PlayerPrefs.GetInt("SlectedWeaponIndex"));
        Assert.Equal(1, PlayerPrefs.GetInt("UnlockedWeaponIndex"));
        Assert.Equal(0, EnemyCounter._instance.TaskLeft);

        Run("exit WeaponPicker", "enter WeaponPicker");
        Assert.Equal(0, EnemyCounter._instance.TaskLeft);
    }
}
