// The game's two scenes, built in code from the real classes as the engine's scene files would hold
// them. Art is a blank placeholder and the designer's texts are short placeholders. Objects that
// others use in Awake or OnEnable come first; panels start hidden.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Exploder.Demo;
using LanleRex;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

/// <summary>
/// Each public method creates one scene's objects in order and fills in their fields, and is passed
/// to PlayerLoop.Load by the scene command. Private helpers create active objects, hidden panels
/// and objects carrying one component.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Builds the reward calendar, the level and difficulty panels, the store, the coins display,
    /// the weapon shop and the weapon preview.
    /// </summary>
    public static void Menu()
    {
        // StoreController is added in both scenes; its coins and stock live in PlayerPrefs, so
        // each scene reads the same saved values.
        Add<StoreController>("StoreController");
        var dailyRewards = Add<DailyRewards>("DailyRewards");
        // Day n gives n*100 coins, from 100 on day 1 to 700 on day 7. GetReward(day) reads
        // rewards[day - 1], and CheckRewards starts again at day 1 after rewards.Count, so this
        // loop sets the calendar's length.
        for (int day = 1; day <= 7; day++)
            dailyRewards.rewards.Add(new Reward { unit = "coins", reward = day * 100, sprite = new Sprite { name = "Coins" } });
        Add<IntegrationDailyRewards>("IntegrationDailyRewards");

        var calendar = Add<DailyRewardsPanel>("RewardPanel");
        // The calendar component sits on RewardPanel's own object, so showing or hiding that panel
        // shows or hides the object the calendar runs on.
        calendar.RewardPanel = calendar.gameObject;
        calendar.DailyRewardsArray = new GameObject[7];
        for (int i = 0; i < 7; i++)
        {
            var item = Add<DailyRewardUI>("Day " + (i + 1));
            // Each day's number Text and reward Image sit on the day's own object, while its
            // reward and state Texts are separate objects.
            item.textDay = item.gameObject.AddComponent<Text>();
            item.imageReward = item.gameObject.AddComponent<Image>();
            item.textReward = Add<Text>("Day " + (i + 1) + " reward");
            item.textState = Add<Text>("Day " + (i + 1) + " state");
            // Index 0 holds day 1.
            calendar.DailyRewardsArray[i] = item.gameObject;
        }
        // The reward pop-up starts hidden and carries both the claimed reward's Text and its
        // Image.
        calendar.GotRewardPopUp = Panel("GotRewardPopUp");
        calendar.textReward = calendar.GotRewardPopUp.AddComponent<Text>();
        calendar.imageReward = calendar.GotRewardPopUp.AddComponent<Image>();
        calendar.buttonClaim = Add<Button>("ClaimButton");
        // CloseButton is an active object with no Button component.
        calendar.buttonClose = Object("CloseButton");
        calendar.textTimeDue = Add<Text>("TimeDue");

        var levels = Add<LevelController>("LevelController");
        levels.GameDifficultyPanel = Panel("GameDifficultyPanel");
        levels.LevelSelecPanel = Panel("LevelSelectPanel");
        // Ten level buttons and ten lock images, index 0 for level 1, matching MaxLevel 10.
        levels.LevelButtons = Enumerable.Range(1, 10).Select(n => Add<Button>("Level " + n).gameObject).ToArray();
        levels.LockImages = Enumerable.Range(1, 10).Select(n => Add<Image>("Lock " + n).gameObject).ToArray();
        levels.MaxLevel = 10;
        Add<GameModeCotroller>("GameModeCotroller");

        var store = Add<StorePanel>("StorePanel");
        // GernadPrice is 50 and MidKitPrice 100.
        store.GernadPrice = 50;
        store.MidKitPrice = 100;
        store.WatchVideoPanel = Panel("WatchVideoPanel");
        store.GernaCount = Add<Text>("GrenadeCount");
        store.CoinsCount = Add<Text>("StoreCoins");
        store.HealthPackets = Add<Text>("MedkitCount");
        store.PurchaseButton = Add<Button>("PurchaseButton");
        // The purchase button's label Text is on the button's own object.
        store.PurchaseButtonText = store.PurchaseButton.gameObject.AddComponent<Text>();
        // InAppCoins writes to a Text on a separate, active CoinsCount object.
        Add<InAppCoins>("Coins")._CoinsCount = Object("CoinsCount").AddComponent<Text>();

        // The weapon shop is the weapon selection panel, shown once a level is chosen.
        var shop = Object("WeaponSelectionPanel", false).AddComponent<WeaponStore>();
        // Object(name, false) creates the shop's object inactive; LevelController keeps a
        // reference to it.
        levels.WeaponSelectionPanel = shop.gameObject;
        Add<HorizontalScrollSnap>("WeaponScroll");
        // Weapon i costs prices[i]: weapon 1 is free and unlocked, while weapons 2 and 3 cost 500
        // and 1000 and start locked because Locked is i > 0.
        int[] prices = { 0, 500, 1000 };
        var weapons = new Weapon[3];
        shop.AllWeapon3DMesh = new GameObject[3];
        shop.WeaponInfo = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            weapons[i] = new Weapon { indexofweapon = i, price = prices[i], Locked = i > 0, LockedTitle = Panel("Weapon " + (i + 1) + " locked") };
            // Each mesh is a hidden panel carrying WeaponDemoAnimtion, with its clip name "Demo"
            // and an Animation component on the same object.
            var mesh = Panel("Weapon " + (i + 1) + " mesh").AddComponent<WeaponDemoAnimtion>();
            mesh.DemoAnimation = "Demo";
            mesh.gameObject.AddComponent<Animation>();
            shop.AllWeapon3DMesh[i] = mesh.gameObject;
            shop.WeaponInfo[i] = Panel("Weapon " + (i + 1) + " info");
            shop.WeaponInfo[i].AddComponent<Text>().text = "Weapon " + (i + 1);
        }
        // AllWeapons is a private instance field, so it is set by reflection. If it is renamed or
        // made static, GetField returns null and SetValue throws NullReferenceException.
        typeof(WeaponStore).GetField("AllWeapons", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(shop, weapons);
        shop.ConfirmPurchasepanel = Panel("ConfirmPurchasePanel");
        shop.UnsufficientAmountPanel = Panel("InsufficientCoinsPanel");
        shop.WeaponPrice = Add<Text>("WeaponPrice");
        shop.BuyButton = Panel("BuyButton");
        shop.EquipedButton = Panel("EquipButton");
        // Currentpanel is the shop's own object; PrevPanel is the level select panel, so both
        // controllers share that object.
        shop.Currentpanel = shop.gameObject;
        shop.PrevPanel = levels.LevelSelecPanel;
        shop.NextPanel = Panel("LoadingPanel");

        var preview = Add<PlayerWeaponUnlock>("PlayerWeaponUnlock");
        preview.DemoAnimtion = "Demo";
        // No weapon starts unlocked in the preview.
        preview.UnlockedWeapons = new List<WeaponBehavior>();
        // Three hidden preview objects, each with a WeaponBehavior and an Animation component.
        preview.AllWeapons = Enumerable.Range(1, 3).Select(n => Panel("Weapon " + n + " preview").AddComponent<WeaponBehavior>()).ToArray();
        foreach (var weapon in preview.AllWeapons)
            weapon.gameObject.AddComponent<Animation>();
        // WeaponIndex gets the same array, so both scripts refer to the same three components.
        Add<WeaponIndex>("WeaponIndex").AllWeapons = preview.AllWeapons;
    }

    /// <summary>
    /// Builds the play scene: the player and its weapons, level starts, timer, UI panels,
    /// notifications, input, health, objectives, a boat route, a bomb, enemies, a book and cursor
    /// locking.
    /// </summary>
    public static void Game()
    {
        Add<StoreController>("StoreController");
        Add<EnemyCounter>("EnemyCounter");

        var player = Object("Player");
        // The enter and exit commands find the player by this tag and pass this Collider to
        // Trigger.
        player.tag = "Player";
        player.AddComponent<Collider>();
        player.AddComponent<playercontroller>();
        var weapons = player.AddComponent<weaponselector>();
        // Three weapon objects, with only the first active (n == 1); ammo has one slot per weapon,
        // all starting at 0.
        weapons.weapons = Enumerable.Range(1, 3).Select(n => Object("Player weapon " + n, n == 1)).ToArray();
        weapons.ammo = new int[3];
        weapons.aim = Object("Aim");
        Add<raycastfire>("RaycastFire");

        var positions = Add<playerPositionHoldar>("PlayerPositionHoldar");
        positions.Player = player;
        positions.PlayerPositions = new Transform[10];
        positions.LevelScontent = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            // Level n starts at x = 10n, turned 30(n - 1) degrees about y: level 3 stands at (30,
            // 0, 0) facing 60 degrees.
            positions.PlayerPositions[i] = Object("Level " + (i + 1) + " start").transform;
            positions.PlayerPositions[i].position = new Vector3(10 * (i + 1), 0, 0);
            positions.PlayerPositions[i].eulerAngles = new Vector3(0, 30 * i, 0);
            positions.LevelScontent[i] = Panel("Level " + (i + 1) + " content");
        }

        var timer = Add<Timer>("Timer");
        timer.TimerPanel = Panel("TimerPanel");
        // Timer.Update writes the seconds left into TimerPanel's Text each frame it runs, so the
        // panel needs this Text.
        timer.TimerPanel.AddComponent<Text>();
        Add<TypeWritter>("TypeWritter");

        var ui = Add<GamePlayUIController>("GamePlayUIController");
        ui.LoadingPanelBack = Panel("LoadingMenuPanel");
        ui.LoadingPanelCurrent = Panel("LoadingLevelPanel");
        ui.PausePanel = Panel("PausePanel");
        // GamePlayPanel is active; the other panels here start hidden.
        ui.GamePlayPanel = Object("GamePlayPanel");
        ui.levelUpPanel = Panel("LevelUpPanel");
        ui.LevelUpText = ui.levelUpPanel.AddComponent<Text>();
        ui.levelFailedPanel = Panel("LevelFailedPanel");
        ui.LevelFailText = ui.levelFailedPanel.AddComponent<Text>();
        ui.RewardedVideopanel = Panel("RewardedVideoPanel");
        ui.LevelCompletedPanel = Panel("LevelCompletedPanel");
        ui.LevelUpButtons = new[] { Panel("NextLevelButton"), Panel("HomeButton") };
        ui.LevelObjectPanel = Panel("ObjectivePanel");
        ui.LevelObejctiveText = ui.LevelObjectPanel.AddComponent<Text>();
        ui.LevelContainer = Panel("LevelContainer");
        // One objective and one completion text per level, index 0 for level 1.
        ui.LevelObjectiveTxts = Enumerable.Range(1, 10).Select(n => "Objective " + n).ToArray();
        ui.LevelCompleteText = Enumerable.Range(1, 10).Select(n => "Level " + n + " done").ToArray();
        ui.LevelFailText_Grenad = new[] { "Grenade 1", "Grenade 2" };
        ui.LevelFailText_Mines = new[] { "Mine 1", "Mine 2" };
        ui.LevelFailText_Time = new[] { "Time 1", "Time 2" };
        ui.LevelFailTexts = new[] { "Fail 1", "Fail 2", "Fail 3" };

        var notification = Add<GamePlayNotificationController>("GamePlayNotificationController");
        notification.notificationPanel = Panel("NotificationPanel");
        // RuntimeNotification.ShowRunTimeNotification writes its message into this Text.
        notification._notificationText = notification.notificationPanel.AddComponent<Text>();
        notification.notificationPanel.AddComponent<Animator>();
        Add<RuntimeNotification>("RuntimeNotification");
        Add<Connectionavailabilty>("Connectionavailabilty").NonetworkPanel = Panel("NoNetworkPanel");

        var input = Add<FPSWeaponInputController>("FPSWeaponInputController");
        // SitButton starts active and StandButton hidden.
        input.SitBtn = Object("SitButton");
        input.StandBtn = Panel("StandButton");
        var health = Add<PlayerHealthManager>("PlayerHealthManager");
        // This MedkitCount is a new object in this scene, separate from the menu's.
        health.RemainingHealthPacketsTxt = Add<Text>("MedkitCount");
        health.UnsufficientHealthPnl = Panel("NoMedkitPanel");
        health.sufficientHealthPnl = Panel("HealthFullPanel");
        var objective = Add<ObjectiveController>("ObjectiveController");
        // The objective panel is the same object as the UI controller's LevelObjectPanel.
        objective.ObjictivePanel = ui.LevelObjectPanel;
        objective.startAudio = true;

        var pain = Object("PainImage");
        pain.AddComponent<Image>();
        pain.AddComponent<PainFade>();
        Add<scoretext>("Score").ScoreText = Add<Text>("ScoreText");

        var route = Add<WaypointGroup>("Waypoints");
        // Two waypoints, 10 units apart along x at z = 10; the boat follows them at Speed 3.
        route.wayPoints = new[] { Object("Waypoint 1").transform, Object("Waypoint 2").transform };
        route.wayPoints[0].position = new Vector3(0, 0, 10);
        route.wayPoints[1].position = new Vector3(10, 0, 10);
        var ship = Add<boat>("Boat");
        ship._WaypointGroup = route;
        ship.Speed = 3;

        var bomb = Object("RemoteBomb");
        bomb.AddComponent<SphereCollider>();
        // The explosion is the transform of a hidden panel.
        bomb.AddComponent<remotebomb>().explosion = Panel("Explosion").transform;

        var registry = Add<NPCRegistry>("NPCRegistry");
        // Three AI components, each on its own object, with huntPlayer false by default.
        registry.Npcs = Enumerable.Range(1, 3).Select(n => Add<AI>("Enemy " + n)).ToList();
        var book = Object("SecretBook");
        book.AddComponent<MapMarker>();
        var secret = book.AddComponent<secretbook>();
        // The book's AudioSource is on the book itself; its buzzer clip is named "Buzzer".
        secret.audiobzr = book.AddComponent<AudioSource>();
        secret.buzzer = new AudioClip { name = "Buzzer" };
        Add<WeaponPicker>("WeaponPicker").pickweaponindex = 1;

        var cursor = Add<CursorLocking>("CursorLocking");
        // L locks the cursor and Escape unlocks it.
        cursor.LockKey = KeyCode.L;
        cursor.UnlockKey = KeyCode.Escape;
    }

    static GameObject Object(string name, bool active = true)
    {
        var go = new GameObject(name);
        // Objects are active unless asked otherwise, so a name alone gives a visible object.
        go.SetActive(active);
        return go;
    }

    static GameObject Panel(string name)
    {
        // Panels start inactive.
        return Object(name, false);
    }

    static T Add<T>(string name) where T : Component, new()
    {
        // The new object is active; its GameObject is reached through the returned component.
        return Object(name).AddComponent<T>();
    }
}
