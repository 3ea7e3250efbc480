using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Props and traffic and barricades in the race: pick-ups on the road, the stocked props and their refill, traffic cars struck or hit, barricades struck.
public class PropTrafficTests : GameTest
{
    /// <summary>
    /// Paths below are joined straight onto this, so it must keep its closing slash.
    /// </summary>
    const string Hud = "_RaceUI(Clone)/";

    // these races are steered by keys, as chosen in the settings, with the props a new player has in stock
    // (the game keeps its settings and stocks beside the saved data, from one test to the next)
    public PropTrafficTests()
    {
        // The settings are loaded first and then set, so the key control and the stocks of five
        // set below win over what was saved.
        GameSettings.LoadData();
        GameSettings.ControlWay = (int)GameSettings.ControlWayEnum.KEY;
        GameSettings.CountBullet = 5;
        GameSettings.CountSuper = 5;
        GameSettings.CountMagnet = 5;
    }

    // a tap on the HUD, and one frame
    static void Tap(string path)
    {
        // With DontRequireReceiver, an object that has no OnClick handler is passed over without
        // an error.
        Program.Find(path).SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        // Only one frame runs, so an effect as short as the sword's swing can still be seen before
        // it ends.
        World.Step();
    }

    // a point on the road that far ahead of the rider, at that height
    static Vector3 Ahead(MotorControl rider, float distance, float height)
    {
        Vector3 point = rider.transform.position + rider.transform.forward * distance;
        // The height is set outright, not added to the rider's own height.
        point.y = height;
        return point;
    }

    static List<TCarTest> TrafficCars()
    {
        List<TCarTest> cars = new List<TCarTest>();
        // FindObjectsOfType returns only active objects, so cars that are put away are not counted
        // and an empty list means no car is on the road.
        foreach (TCarTest car in UnityEngine.Object.FindObjectsOfType(typeof(TCarTest)))
        {
            cars.Add(car);
        }
        return cars;
    }

    [Fact]
    public void PropsAreTakenOnTheRoadAndTheStockedOnesFireFromTheHudAndTheKeys()
    {
        StartGame();
        // Each stock is cut to one, so one use brings both the HUD count and the saved count to 0.
        GameSettings.CountBullet = 1;
        GameSettings.CountSuper = 1;
        GameSettings.CountMagnet = 1;
        RaceManager race = Race(1);
        MotorPlayer hero = race.racer;
        Assert.Equal("1", Text(Hud + "ItemBullet/Count"));
        Assert.Equal("1", Text(Hud + "ItemSuper/Count"));

        // the missile, at the rider ahead
        Click(Hud + "ItemBullet");
        World.RunSeconds(1f);
        // The rider ahead destroyed by the missile counts as one struck car.
        Assert.Equal(1, hero.register.destoryCars);
        Assert.NotNull(GameObject.Find("Ground")); // the road it meets on its way is left as it was
        Assert.Equal("0", Text(Hud + "ItemBullet/Count"));
        // The saved stock under count_bullet follows the HUD count.
        Assert.Equal(0, PlayerPrefs.GetInt("count_bullet"));

        // N nitro, B super, M magnet
        Key(KeyCode.N);
        Assert.Equal(1, hero.register.nitroFireCount);
        Key(KeyCode.B);
        Assert.Equal(RaceConst.CRASH_POWER_LEVEL4, hero.crashPower);
        Assert.Equal("0", Text(Hud + "ItemSuper/Count"));
        Assert.Equal(0, PlayerPrefs.GetInt("count_super"));
        Key(KeyCode.M);
        Assert.True(hero.magnet);
        Assert.Equal("0", Text(Hud + "ItemMagnet/Count"));
        Assert.Equal(0, PlayerPrefs.GetInt("count_magnet"));

        // the sword, swung to the left for half a second
        Tap(Hud + "ItemAttackLeft");
        Assert.True(Array.Exists(hero.swordsLeft, sword => sword.gameObject.activeSelf));
        World.RunSeconds(0.5f);
        Assert.False(Array.Exists(hero.swordsLeft, sword => sword.gameObject.activeSelf));

        // a coin and a missile box on the road, ridden through
        Transform coin = GameObject.Find("Coin(Clone)").transform;
        // The box is found by its tag, and the coin is the first object named Coin(Clone).
        Transform box = GameObject.FindGameObjectWithTag(RaceConst.TAG_PROPBULLET).transform;
        coin.position = Ahead(hero, 6f, 1f);
        // The box is further ahead than the coin, so the coin is taken first.
        box.position = Ahead(hero, 10f, 0.3f);
        World.RunSeconds(1f);
        Assert.False(coin.gameObject.activeSelf);
        Assert.Equal("1", Text(Hud + "InfoPanel/Coin"));
        Assert.False(box.gameObject.activeSelf);
        // The missile box refills the stock from 0 to 1, on the HUD and in the saved count.
        Assert.Equal("1", Text(Hud + "ItemBullet/Count"));
        Assert.Equal(1, PlayerPrefs.GetInt("count_bullet"));
        NoErrors();
    }

    [Fact]
    public void TheSuperDoesNothingBeforeTheRaceIsOn()
    {
        // replayed from the pause, the race counts down again: the super pressed then gives no boost and uses none
        Race(1);
        Key(KeyCode.Escape);
        Click("ViewPause(Clone)/PanelRoot/BtnRestart");
        World.RunSeconds(1f);
        Click("RaceInfo(Clone)/BtnSkip");
        // The restart brings the countdown back; B is pressed while the status is still Ready.
        RunUntil(() => RaceManager.instance.Status == RaceStatus.Ready, 10f);
        Key(KeyCode.B);
        Assert.False(RaceManager.instance.racer.shift);
        // The count stays at the five set by the constructor, since nothing was used.
        Assert.Equal("5", Text(Hud + "ItemSuper/Count"));
        NoErrors();
    }

    [Fact]
    public void TheNitroMagnetAndDashBoxesGiveTheirEffectAndTheMagnetDrawsTheCoins()
    {
        StartGame();
        GameSettings.CountMagnet = 1;
        RaceManager race = Race(1);
        MotorPlayer hero = race.racer;

        // nitro: a full nitro bar
        GameObject.FindGameObjectWithTag(RaceConst.TAG_PROPNITRO).transform.position = Ahead(hero, 6f, 0.3f);
        World.RunSeconds(1f);
        // The bar must be full to two decimal places.
        Assert.Equal(1f, Program.Find(Hud + "ShiftPower").GetComponent<UISprite>().fillAmount, 2);

        // magnet: one more in stock
        GameObject.FindGameObjectWithTag(RaceConst.TAG_PROPMAGNET).transform.position = Ahead(hero, 6f, 0.3f);
        World.RunSeconds(1f);
        // One magnet was in stock and the box adds one, giving 2.
        Assert.Equal("2", Text(Hud + "ItemMagnet/Count"));
        Assert.Equal(2, PlayerPrefs.GetInt("count_magnet"));

        // dash: a burst of speed; the dash box stays on the road
        GameObject dash = GameObject.FindGameObjectWithTag(RaceConst.TAG_PROPDASH);
        // The dash box sits on the road at height 0, where the other boxes are placed at 0.3.
        dash.transform.position = Ahead(hero, 6f, 0f);
        World.RunSeconds(1f);
        Assert.True(hero.dashShift);
        Assert.True(dash.activeSelf);

        // the magnet draws the coins near the rider to him
        Transform coin = GameObject.Find("Coin(Clone)").transform;
        // The test waits until the coin is within 40 m of the rider, so the magnet can reach it;
        // the count of 0 shows no coin was taken on the way.
        RunUntil(() => Vector3.Distance(hero.transform.position, coin.position) < 40f, 30f);
        Assert.Equal("0", Text(Hud + "InfoPanel/Coin"));
        Key(KeyCode.M);
        World.RunSeconds(1f);
        Assert.False(coin.gameObject.activeSelf);
        Assert.NotEqual("0", Text(Hud + "InfoPanel/Coin"));
        NoErrors();
    }

    [Fact]
    public void AnEmptyStockIsRefilledForCoinsMidRaceAndRefusedWithoutEnoughCoins()
    {
        StartGame();
        GameSettings.CountSuper = 0;
        GameSettings.CountMagnet = 0;
        // The super costs 1000 and the magnet 500, so 1200 coins buy the super and leave 200,
        // which is too few for the magnet.
        GameSettings.CountCoin = 1200;
        RaceManager race = Race(1);
        MotorPlayer hero = race.racer;
        Assert.Equal("0", Text(Hud + "ItemSuper/Count"));
        Assert.Equal("1000", Text(Hud + "ItemSuper/Cost"));
        Assert.Equal("500", Text(Hud + "ItemMagnet/Cost"));

        // the super's refill, paid: one in stock, not yet used
        Click(Hud + "ItemSuper");
        Assert.Equal(200, PlayerPrefs.GetInt("count_coin"));
        Assert.Equal("1", Text(Hud + "ItemSuper/Count"));
        Assert.Equal(1, PlayerPrefs.GetInt("count_super"));
        // A refill is only bought; the super takes effect on the next click.
        Assert.NotEqual(RaceConst.CRASH_POWER_LEVEL4, hero.crashPower);
        Assert.Equal("-1000Gold", Text(Hud + "PanelRoot/ItemToast01(Clone)/Label"));
        // Buying does not pause or stop the race.
        Assert.Equal(RaceStatus.Racing, race.Status);

        // the magnet's refill, refused for want of coins
        Click(Hud + "ItemMagnet");
        Assert.Equal(200, PlayerPrefs.GetInt("count_coin"));
        Assert.Equal("0", Text(Hud + "ItemMagnet/Count"));
        Assert.Equal(0, PlayerPrefs.GetInt("count_magnet"));
        Assert.False(hero.magnet);
        // The second toast on the panel takes index [2] in its path.
        Assert.Contains("not enough", Text(Hud + "PanelRoot/ItemToast01(Clone)[2]/Label"));

        // the bought super, used
        Click(Hud + "ItemSuper");
        Assert.Equal(RaceConst.CRASH_POWER_LEVEL4, hero.crashPower);
        Assert.Equal(0, PlayerPrefs.GetInt("count_super"));
        NoErrors();
    }

    [Fact]
    public void TrafficCarsRideTheRoadWhereTheLevelHasTrafficAndAreStruckWithSuper()
    {
        // Level 2 has traffic, unlike the circuit of level 1.
        RaceManager race = Race(2);
        MotorPlayer hero = race.racer;
        RunUntil(() => TrafficCars().Count > 0, 5f);
        foreach (TCarTest car in TrafficCars())
        {
            Assert.StartsWith("TCar_", car.name);
            Assert.Contains(car.transform.parent.name, TrafficManager.trafficCarNames);
            // Every car rides on the road surface, within half a metre of height 0.
            Assert.InRange(car.transform.position.y, -0.5f, 0.5f);
        }

        // with super the hero rides into a car and strikes it (his sword not out)
        Key(KeyCode.B);
        // The test waits until the sword is put away, so the strike can only come from the super.
        RunUntil(() => !hero.attack, 2f);
        TCarTest struck = TrafficCars()[0];
        struck.transform.position = Ahead(hero, 3f, 0f);
        World.RunSeconds(0.5f);
        Assert.True(struck.attacked);
        Assert.Equal(1, hero.register.destoryCars);
        // The struck car is thrown into the air, and the hero keeps his speed above 50.
        Assert.True(struck.transform.position.y > 1f);
        Assert.True(hero.speed > 50f);
        NoErrors();
    }

    [Fact]
    public void ARiderWhoHitsATrafficCarWithoutSuperIsSlowed()
    {
        RaceManager race = Race(2);
        MotorPlayer hero = race.racer;
        // A speed above 100 with no sword out makes the drop below 50, one frame later, a sign of
        // the hit.
        RunUntil(() => TrafficCars().Count > 0 && hero.speed > 100f && !hero.attack, 10f);
        TCarTest car = TrafficCars()[0];
        car.transform.position = Ahead(hero, 3f, 0f);
        World.Step();
        Assert.False(car.attacked);
        Assert.Equal(0, hero.register.destoryCars);
        Assert.True(hero.speed < 50f);
        NoErrors();
    }

    [Fact]
    public void ATrafficCarMetWithTheSwordOutIsCutAway()
    {
        RaceManager race = Race(2);
        MotorPlayer hero = race.racer;
        RunUntil(() => TrafficCars().Count > 0 && !hero.attack && hero.canAttack, 10f);
        Tap(Hud + "ItemAttackRight");
        Assert.True(hero.attack);
        TCarTest car = TrafficCars()[0];
        car.transform.position = Ahead(hero, 3f, 0f);
        World.RunSeconds(0.5f);
        Assert.True(car.attacked);
        Assert.Equal(1, hero.register.destoryCars);
        // Cutting a traffic car away with the sword gives three coins.
        Assert.Equal("3", Text(Hud + "InfoPanel/Coin"));
        NoErrors();
    }

    [Fact]
    public void ABarricadeStruckFastFliesOffAndOneStruckSlowlyOnlyFalls()
    {
        RaceManager race = Race(1);
        MotorPlayer hero = race.racer;
        List<Transform> barricades = BarricadeManager.instance.barricades;

        // slowly: the barricade falls where it stands and the rider is slowed
        Assert.True(hero.speed < 100f);
        float speed = hero.speed;
        barricades[0].position = Ahead(hero, 1.5f, 0f);
        World.RunSeconds(0.1f);
        Assert.True(hero.speed < speed);
        World.RunSeconds(0.2f);
        // A barricade struck slowly stays near the ground where it stood.
        Assert.InRange(barricades[0].position.y, -0.1f, 0.1f);
        World.RunSeconds(0.5f);
        Assert.False(barricades[0].gameObject.activeSelf);

        // fast: it flies off (the circuit has no traffic)
        RunUntil(() => hero.speed >= RaceConst.STRIKE_SPEED_MIN, 10f);
        // With no traffic on this level, nothing but the barricade can be what the hero strikes.
        Assert.Null(race.traffic);
        Assert.Empty(TrafficCars());
        barricades[1].position = Ahead(hero, 1.5f, 0f);
        World.RunSeconds(0.3f);
        Assert.True(barricades[1].position.y > 1f);
        World.RunSeconds(0.5f);
        Assert.False(barricades[1].gameObject.activeSelf);
        NoErrors();
    }
}
