/*
 * Xunit tests that load the menu and game scenes through SceneTest, drive them with typed
 * commands, and then check the saved PlayerPrefs and the state of scene objects. Each test starts
 * from cleared PlayerPrefs, set up by the base constructor. A scene must be loaded, with Play or a
 * "scene" command, before Get, Object or Active are used, because those helpers search the loaded
 * objects. A "frames N" command advances N frames so that delayed effects show up before the
 * asserts run.
 */
using System.Collections.Generic;
using System.Linq;
using LanleRex;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using State = LanleRex.DailyRewardUI.DailyRewardState;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : SceneTest
{
    /// <summary>Finishes the level saved before the scene loads, with these saved unlocks.</summary>
    void FinishLevel(int level, int difficulty, string unlockKey, int unlocked)
    {
        PlayerPrefs.SetInt("Difficulty", difficulty);
        PlayerPrefs.SetInt(unlockKey, unlocked);
        // The prefs are set before Play so they are already saved when the scene loads.
        Play(level);
        Run("GamePlayUIController NextLevelButton");
    }

    [Fact]
    public void FinishingTheNewestLevelUnlocksOneAndTheTenthStepsUpTheDifficulty()
    {
        // Level 2 is below the saved unlock of 5, so the unlock stays at 5 and only LevelNumber
        // moves on, to 3.
        FinishLevel(2, 0, "EasyLevelUnlock", 5);
        Assert.Equal(5, PlayerPrefs.GetInt("EasyLevelUnlock"));
        Assert.Equal(3, PlayerPrefs.GetInt("LevelNumber"));

        // Level 9 with unlock 9 is the newest level, so the unlock rises to 10, Difficulty steps
        // from 0 to 1 and LevelNumber restarts at 1.
        FinishLevel(9, 0, "EasyLevelUnlock", 9);
        Assert.Equal(10, PlayerPrefs.GetInt("EasyLevelUnlock"));
        Assert.Equal(1, PlayerPrefs.GetInt("Difficulty"));
        Assert.Equal(1, PlayerPrefs.GetInt("LevelNumber"));

        FinishLevel(9, 1, "MediamLevelUnlock", 9);
        Assert.Equal(2, PlayerPrefs.GetInt("Difficulty"));
        Assert.Equal(1, PlayerPrefs.GetInt("LevelNumber"));

        // On Difficulty 2 the test expects no further step: the unlock goes from 10 to 11 and
        // Difficulty stays at 2.
        FinishLevel(10, 2, "HardLevelUnlock", 10);
        Assert.Equal(11, PlayerPrefs.GetInt("HardLevelUnlock"));
        Assert.Equal(2, PlayerPrefs.GetInt("Difficulty"));
    }

    [Fact]
    public void LevelSelectStartsWithOneLevelOnceAndKeepsProgressAfter()
    {
        Run("scene menu", "frames 1");
        // With no saved prefs, only the first level is expected to be open.
        Assert.True(!Active("Lock 1") && Active("Lock 2"));
        PlayerPrefs.SetInt("EasyLevelUnlock", 4);
        // The reload must keep the saved 4 and not reset it to the first-start value.
        Run("scene menu", "frames 1");
        Assert.Equal(4, PlayerPrefs.GetInt("EasyLevelUnlock"));
        Assert.True(!Active("Lock 4") && Active("Lock 5"));
    }

    [Fact]
    public void DailyRewardsAreSavedAndStartAgainAfterTheLastDay()
    {
        // Reloading the menu after the claim makes the checked states come from saved data.
        Run("scene menu", "DailyRewardsPanel ClaimBtnClick", "scene menu", "frames 1");
        // These instances are reused below, because no later command reloads the scene.
        var days = PlayerLoop.Objects.SelectMany(go => go.GetComponents<DailyRewardUI>()).ToArray();
        Assert.Equal(State.CLAIMED, days[0].state);
        Assert.Equal(State.UNCLAIMED_UNAVAILABLE, days[1].state);
        Assert.False(Active("ClaimButton"));

        // Six advance-and-claim rounds cover days 2 to 7; the rewards over all seven days add up
        // to 2800.
        for (int day = 2; day <= 7; day++)
            Run("DailyRewardsPanel AdvanceDayBtnClick", "DailyRewardsPanel ClaimBtnClick");
        Assert.Equal(2800, PlayerPrefs.GetInt("MY_REWARD_KEY"));
        Assert.All(days, day => Assert.Equal(State.CLAIMED, day.state));
        // Advancing past day 7 is expected to restart the cycle at day 1.
        Run("DailyRewardsPanel AdvanceDayBtnClick");
        Assert.Equal(State.UNCLAIMED_AVAILABLE, days[0].state);
        Assert.Equal(State.UNCLAIMED_UNAVAILABLE, days[6].state);
    }

    [Fact]
    public void ALockedWeaponCannotBeEquipped()
    {
        Run("scene menu", "LevelController LevelIndex 1", "frames 1", "HorizontalScrollSnap GoToScreen 2", "frames 1", "WeaponStore EquipButtonClick");
        // With no score, the weapon on page 2 stays locked, so the saved index remains 0.
        Assert.Equal(0, PlayerPrefs.GetInt("SlectedWeaponIndex"));
        Assert.True(Active("WeaponSelectionPanel") && !Active("LoadingPanel"));
        Run("WeaponStore BackBtnClick");
        // Leaving the store is expected to return the scroll snap to page 0.
        Assert.Equal(0, Get<UnityEngine.UI.Extensions.HorizontalScrollSnap>().CurrentPage);
    }

    [Fact]
    public void AWeaponBoughtBeforeTheOnesBelowItIsGivenAndShown()
    {
        // Gives the funds that the Purchase step spends.
        PlayerPrefs.SetInt("TotalScore", 1000);
        Run("scene menu", "LevelController LevelIndex 1", "frames 1", "HorizontalScrollSnap GoToScreen 2", "frames 1", "WeaponStore Purchase", "WeaponStore PurchaseYes", "WeaponStore EquipButtonClick", "scene menu");
        Assert.True(Active("Weapon 3 preview"));
    }

    [Fact]
    public void ADeadPlayerIsNotHealed()
    {
        Play(1);
        // Hitpoints of 0 mean the player is dead; healing must not raise them or use up the one
        // health packet.
        Get<playercontroller>().hitpoints = 0;
        Run("PlayerHealthManager HealPlayerBtclick");
        Assert.Equal(0, Get<playercontroller>().hitpoints);
        Assert.Equal(1, StoreController.Instance.TotalHealthPackets);
    }

    string FailText()
    {
        // Ten frames let the typewriter write the text before it is read.
        Run("GamePlayUIController LevelFailInstructionText", "frames 10");
        return Object("LevelFailedPanel").GetComponent<Text>().text;
    }

    [Fact]
    public void FailTextFollowsTheCauseOrderAndEveryTextCanShow()
    {
        Play(1);
        // Points the typewriter at the panel's Text, so that FailText reads what it writes.
        Get<TypeWritter>()._TextLabel = Object("LevelFailedPanel").GetComponent<Text>();
        var shown = new HashSet<string>();
        // Thirty calls give each of the three plain fail texts a chance to appear.
        for (int i = 0; i < 30; i++)
            shown.Add(FailText());
        Assert.Equal(new[] { "Fail 1", "Fail 2", "Fail 3" }, shown.OrderBy(text => text));

        // The flags stay set, so each later one must win: Mine over Grenade, and Grenade over
        // Time.
        Run("set GamePlayUIController.TimeOut true");
        Assert.StartsWith("Time ", FailText());
        Run("set GamePlayUIController.gernadeKill true");
        Assert.StartsWith("Grenade ", FailText());
        Run("set GamePlayUIController.MineExploded true");
        Assert.StartsWith("Mine ", FailText());
    }

    [Fact]
    public void WhicheverOfLevelUpAndLevelFailComesFirstWins()
    {
        Play(1);
        // Both methods are called in the same step; 80 frames give the panels time to appear.
        Run("GamePlayUIController LevelUpMethod", "GamePlayUIController LevelFailMethod", "frames 80");
        Assert.True(Active("LevelUpPanel") && !Active("LevelFailedPanel"));

        Play(1);
        Run("GamePlayUIController LevelFailMethod", "GamePlayUIController LevelUpMethod", "frames 80");
        Assert.True(Active("LevelFailedPanel") && !Active("LevelUpPanel"));
    }

    [Fact]
    public void TheTimerRunningOutFailsTheLevelOnTime()
    {
        Play(1);
        // At 199 frames the timer has not run out yet; 30 more frames take it to 0.
        Run("GamePlayNotificationController ShowGamePlayNotification", "frames 199");
        Assert.False(Get<GamePlayUIController>().TimeOut);
        Run("frames 30");
        Assert.Equal("0", Object("TimerPanel").GetComponent<Text>().text);
        Assert.True(Active("LevelFailedPanel"));
        Assert.StartsWith("Time ", Object("LevelFailedPanel").GetComponent<Text>().text);
    }

    [Fact]
    public void ATaskDoneWithOthersLeftShowsTheNextTask()
    {
        Play(8);
        // Level 8 has more than one task, so finishing this one shows the next task and does not
        // level up.
        Run("set EnemyCounter.EnemiesLeft 0", "EnemyCounter TaskDec", "frames 1");
        Assert.Equal("Follow the Radar and escape on helicopter and get Remote Contorl !", Object("NotificationPanel").GetComponent<Text>().text);
        Assert.True(Active("TimerPanel") && !Get<GamePlayUIController>().LevelUpp);
    }

    [Fact]
    public void ABombPickUpAlsoGivesThreeGrenades()
    {
        Play(1);
        // The tag makes entering the picker count as a bomb pickup.
        Object("WeaponPicker").tag = "Bomb";
        Run("set EnemyCounter.EnemiesLeft 0", "enter WeaponPicker");
        Assert.Equal(3, Get<weaponselector>().grenade);
    }
}
