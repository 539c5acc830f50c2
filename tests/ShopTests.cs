/*
 * Drives the shop screens (tank showroom, camouflage, ammunition, consumables, upgrades, free
 * coins and interstitial ads) plus the XML tank save, checking coin balances and UI state after
 * each call. Across the facts, the starting silver balance works out to 2500. Each cart total
 * below is subtracted from that amount, and each refused purchase leaves the balance and counts
 * unchanged.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
    /// <summary>
    /// xUnit builds a new instance for every fact, so this constructor runs GamePlayScene.Sound
    /// before each one.
    /// </summary>
    public ShopTests() => GamePlayScene.Sound();

    [Fact]
    public void TheShowroomBrowsesSellsAndSelectsTanks()
    {
        var shop = Add<Fortankselection>();
        Host.Step();
        // Moving forward to tank 2 shows a price of 4000, speed 70 (both on the slider and in
        // GameRecord.TankSpeed) and protection 65. The buy button appears after the next step.
        shop.Forward_Button();
        Assert.Equal(("4000", 70f, "65", 70), (shop.tankprice_text.text, shop.speed_Slider.value, shop.protection_Slider_text.text, GameRecord.TankSpeed));
        Host.Step();
        Assert.True(shop.buybutton.activeSelf);

        // Buying tank 2 takes 5000 down to 1000 gold and sets tankpurchased2 to 1 and tankbuy to
        // 2. Tankselected then makes it SelectedTank 2, so the buy button hides and the selected
        // marker shows.
        GameRecord.goldCoins = 5000;
        shop.TankBuy();
        shop.Tankselected();
        Host.Step();
        Assert.Equal((1000, 1, 2, 2), (GameRecord.goldCoins, GameRecord.tankpurchased2, GameRecord.tankbuy, GameRecord.SelectedTank));
        Assert.False(shop.buybutton.activeSelf);
        Assert.True(shop.SelectedTank.activeSelf);

        // Two steps back reach a tank with protection 60, and the selected marker hides there.
        shop.backward_Button();
        shop.backward_Button();
        Host.Step();
        Assert.Equal("60", shop.protection_Slider_text.text);
        Assert.False(shop.SelectedTank.activeSelf);
        shop.Back_Button();
        Assert.False(shop.gameObject.activeSelf);
    }

    [Fact]
    public void ATankShortOfGoldOrTankOneOpensThePopupAndSpendsNothing()
    {
        // The SoundManager-tagged object is inactive during the first step and is re-enabled only
        // afterwards.
        var sound = GameObject.FindGameObjectWithTag("SoundManager");
        sound.SetActive(false);
        var shop = Add<Fortankselection>();
        Host.Step();
        sound.SetActive(true);
        // Tank 1 shows speed 65 and no buy button, and buying it opens the popup.
        Assert.Equal(65f, shop.speed_Slider.value);
        Assert.False(shop.buybutton.activeSelf);
        shop.TankBuy();
        Assert.True(shop.popup.activeSelf);

        shop.popup.SetActive(false);
        // At 3999 gold, one short of tank 2's price of 4000, the buy opens the popup and neither
        // gold nor tankpurchased2 changes.
        GameRecord.goldCoins = 3999;
        shop.Forward_Button();
        shop.TankBuy();
        Assert.True(shop.popup.activeSelf);
        Assert.Equal((3999, 0), (GameRecord.goldCoins, GameRecord.tankpurchased2));
    }

    [Fact]
    public void TheShowroomShowsOneTankAtATimeAndWraps()
    {
        // The two parent objects plus the five MenuTank prefabs give both pages five tanks, and
        // each page starts by showing element 1.
        new GameObject("Tanklist");
        new GameObject("camutanklist");
        for (int i = 1; i <= 5; i++) Host.Prefab("MenuTank" + i, "MenutanksPrefabs/MenuTank" + i);
        var selector = Add<Tankselector>();
        var camouflagePage = Add<camupagedisplay>();
        Host.Step();
        Assert.Equal((5, 5), (selector.Tanklist.Count, camouflagePage.Tanklist.Count));
        // Asserts that exactly one tank in the list is active and returns it.
        GameObject Shown(System.Collections.Generic.List<GameObject> list) => Assert.Single(list, t => t.activeSelf);
        Assert.Same(selector.Tanklist[1], Shown(selector.Tanklist));
        Assert.Same(camouflagePage.Tanklist[1], Shown(camouflagePage.Tanklist));
        camouflagePage.gameObject.SetActive(false);

        // Three presses move from element 1 to element 4, the last one, where rightbutton hides.
        // One more press wraps to element 0, and previsiousbutton wraps back to element 4.
        for (int i = 0; i < 3; i++) selector.Nextbutton();
        Assert.Same(selector.Tanklist[4], Shown(selector.Tanklist));
        Assert.False(selector.rightbutton.activeSelf);
        selector.Nextbutton();
        Assert.Same(selector.Tanklist[0], Shown(selector.Tanklist));
        selector.previsiousbutton();
        Assert.Same(selector.Tanklist[4], Shown(selector.Tanklist));
        selector.popup.SetActive(true);
        selector.crossbutton();
        Assert.False(selector.popup.activeSelf);
    }

    [Fact]
    public void CamouflageIsPreviewedOnTheMaterialsAndBoughtWithSilver()
    {
        // There are three materials and six sets of three textures, with set n assigned to
        // Texture_n, so set 2 is sets[1].
        var swap = Add<textureswap>();
        swap.material = new[] { new Material(), new Material(), new Material() };
        var sets = Enumerable.Range(0, 6).Select(_ => new[] { new Texture2D(), new Texture2D(), new Texture2D() }).ToArray();
        (swap.Texture_1, swap.Texture_2, swap.Texture_3, swap.Texture_4, swap.Texture_5, swap.Texture_6) = (sets[0], sets[1], sets[2], sets[3], sets[4], sets[5]);
        var shop = Add<Camfluagevalue>();
        var selector = Add<camufulageselector>();
        Host.Step();

        // Previewing camouflage 2 puts sets[1] on the materials, and buying it takes silver from
        // 2500 to 2000.
        shop.cam2purchase();
        Assert.Equal(sets[1], swap.material.Select(m => (Texture2D)m.mainTexture));
        shop.purchased();
        Assert.Equal(2000, GameRecord.silverCoins);
        // Choosing camouflage 6 puts sets[5] on the materials, so material 2 carries sets[5][2].
        selector.Btn_Mission(6);
        Assert.Same(sets[5][2], swap.material[2].mainTexture);

        // At 499 silver, camouflage 5 is refused with the popup, and cross then hides both the
        // popup and cross1.
        GameRecord.silverCoins = 499;
        shop.cam5purchase();
        shop.purchased();
        Assert.Equal(499, GameRecord.silverCoins);
        Assert.True(shop.popup.activeSelf);
        shop.cross();
        Assert.False(shop.popup.activeSelf || shop.cross1.activeSelf);

        var skins = Add<ChangeTextures>();
        var tank = new GameObject("Tank", typeof(Renderer));
        skins._tanks = new[] { tank };
        skins._tanksTex = new[] { new Texture2D(), new Texture2D() };
        // Puts _tanksTex[1] onto the renderer material of _tanks[0].
        skins.ChangeTexture(0, 1);
        Assert.Same(skins._tanksTex[1], tank.GetComponent<Renderer>().material.mainTexture);
    }

    [Fact]
    public void TheAmmunitionCartCountsInThreesAndAPurchaseAddsTheBullets()
    {
        var shop = Add<bulletssellandpurchase>();
        Host.Step();
        // Counts move in steps of three and never go below zero. Type 1 ends at 3 (add, add, sub),
        // type 2 at 3, and type 3 at 0 even after two subtractions. Type 2's three bullets cost
        // 180 of the 330 total, which leaves 150 for type 1's three.
        shop.addition1(); shop.addition1(); shop.sub1();
        shop.addition2();
        shop.addition3(); shop.sub3(); shop.sub3();
        Host.Step();
        Assert.Equal(("3", "3", "0", "180", "330"), (shop.totalbullets1.text, shop.totalbullets2.text, shop.totalbullets3.text, shop.bullet2quantitypricetext.text, shop.totalbulletpricetext.text));

        // 2500 minus 330 leaves 2170, and both bought counts land in Totalcomsumablebullet (3 + 3
        // = 6). Totalbulletscount reads 0 after the next step.
        shop.purchased();
        Assert.Equal((2170, 3, 3, 6), (GameRecord.silverCoins, GameRecord.bulletcount1, GameRecord.bulletcount2, GameRecord.Totalcomsumablebullet));
        Host.Step();
        Assert.Equal("0", shop.Totalbulletscount.text);
    }

    [Fact]
    public void AnAmmunitionCartOverTheCapOrTheCoinsOpensItsPopupAndSpendsNothing()
    {
        var shop = Add<bulletssellandpurchase>();
        Host.Step();
        // 101 presses put 303 type-2 bullets in the cart, so the purchase opens popup2 and not the
        // coin popup.
        for (int i = 0; i < 101; i++) shop.addition2();
        Host.Step();
        shop.purchased();
        Assert.True(shop.popup2.activeSelf);
        Assert.False(shop.popup.activeSelf);

        // After reset, three type-1 bullets cost 150 against 149 silver, so the coin popup opens
        // and nothing is bought.
        shop.reset();
        GameRecord.silverCoins = 149;
        shop.addition1();
        Host.Step();
        shop.purchased();
        Assert.True(shop.popup.activeSelf);
        Assert.Equal((149, 0), (GameRecord.silverCoins, GameRecord.bulletcount1));
    }

    [Fact]
    public void TheConsumablesCartIsPricedFromGameRecordAndAPurchaseAddsTheItems()
    {
        // The fire price comes from GameRecord.fireexp: 20 each, 40 for two. With one repair kit
        // and one medical kit the total is 140, so those two together cost 100.
        GameRecord.fireexp = 20;
        var shop = Add<consumablevalue>();
        Host.Step();
        shop.firepurchase(); shop.firepurchase();
        shop.repairingpurchase();
        shop.medicalpurchase();
        Host.Step();
        Assert.Equal(("20", "40", "140"), (shop.firepricetext.text, shop.firequantitypricetext.text, shop.totalpaymenttext.text));
        // 2500 minus 140 leaves 2360, and each bought count is added to GameRecord.
        shop.purchase();
        Assert.Equal((2360, 2, 1, 1), (GameRecord.silverCoins, GameRecord.firecount, GameRecord.repairingcount, GameRecord.medicalcount));

        // At 10 silver a medical kit is refused with the popup, and a following step with key A
        // held still spends nothing.
        GameRecord.silverCoins = 10;
        shop.medicalpurchase();
        Host.Step();
        shop.purchase();
        Assert.True(shop.popup.activeSelf);
        Assert.Equal((10, 1), (GameRecord.silverCoins, GameRecord.medicalcount));
        Host.Keys.Add(KeyCode.A);
        Host.Step();
        Assert.Equal(10, GameRecord.silverCoins);
    }

    [Fact]
    public void AnUpgradeCarriesItsTierOffsetsAndIsBoughtOnce()
    {
        // OpenedMission 2 shows hiearchy2, and valuedisplay shows 5, 3 and 5 for turret defence,
        // binocular and engine speed.
        GameRecord.OpenedMission = 2;
        var shop = Add<Tanksupdates>();
        var button = Add<updateindexer>();
        button.indexNo = 2;
        button.indexpurchas = 3;
        var values = Add<valuedisplay>();
        Host.Step();
        Assert.True(shop.hiearchy2.activeSelf);
        Assert.Equal(("5", "3", "5"), (values.Turretdefence_text.text, values.binocular.text, values.enginespeed.text));

        // indexNo 2 with indexpurchas 3 fills all four sliders with 40, prices the upgrade at 320
        // and shows the purchase button.
        button.updatebutton();
        Host.Step();
        Assert.Equal((40f, 40f, 40f, 40f, "320"), (shop.shootvalue.value, shop.firevalue.value, shop.visionvalue.value, shop.protectionvalue.value, shop.pricetext.text));
        Assert.True(shop.purchase.gameObject.activeSelf);
        // 1000 minus 320 leaves 680 and sets update23. Choosing and buying the same upgrade again
        // leaves the gold at 680.
        GameRecord.goldCoins = 1000;
        shop.purchased();
        Assert.Equal(680, GameRecord.goldCoins);
        Assert.True(GameRecord.update23);
        button.updatebutton();
        shop.purchased();
        Assert.Equal(680, GameRecord.goldCoins);

        // Index (3, 1) shows 30 and a price of 150 with the purchase button hidden, and buying it
        // at 100 gold opens the popup.
        shop.GetupdateIndexNumber(3, 1);
        Host.Step();
        Assert.Equal((30f, "150"), (shop.shootvalue.value, shop.pricetext.text));
        Assert.False(shop.purchase.gameObject.activeSelf);
        GameRecord.goldCoins = 100;
        shop.purchased();
        Assert.True(shop.popup.activeSelf);
    }

    [Fact]
    public void TheFreeCoinsButtonShowsOnceAdsStartAndAFinishedVideoPaysSilver()
    {
        // While the ads component is disabled, the step hides the free-coins button even though
        // the test made it active. Once the component is enabled, the next step shows it.
        var ads = new GameObject("Ads").AddComponent<GoogleMobileAdsImplement>();
        ads.enabled = false;
        var button = Add<GetFreeCoinsBtn>();
        button._freeCoinsBtn.SetActive(true);
        Host.Step();
        Assert.False(button._freeCoinsBtn.activeSelf);

        ads.enabled = true;
        Host.Step();
        Assert.True(button._freeCoinsBtn.activeSelf);
        // The reward raises silver from 2500 to 2600.
        button.Btn_GetFreeCoins();
        Assert.Equal(2600, GameRecord.silverCoins);
    }

    [Fact]
    public void PurchasesAndPageChangesShowAnInterstitial()
    {
        new GameObject("Ads").AddComponent<GoogleMobileAdsImplement>();
        new GameObject("Canvas", typeof(RectTransform));
        var ammunition = Add<bulletssellandpurchase>();
        var menu = Add<screenhandler>();
        Host.Step();
        // The ammunition purchase and the page change each log one interstitial line, two in
        // total.
        ammunition.purchased();
        menu.Tankupdatepage();
        Assert.Equal(2, Logged("Interstitial ad shown"));
    }

    [Fact]
    public void SavedTanksAreWrittenToXmlAndEachIsSpawnedOnLoad()
    {
        // The SaveData events are static, so the counting handlers are removed in the finally
        // block to keep them out of later facts.
        int saves = 0, loads = 0;
        SaveData.SerializeAction saved = () => saves++, loaded = () => loads++;
        SaveData.onBeforeSave += saved;
        SaveData.onLoaded += loaded;
        try
        {
            // playerpath names the prefab registered here, and loading spawns one copy under
            // Tankpoint for each saved tank.
            GamePlayController.playerpath = "Prefabs/TankPrefab_1";
            Host.Prefab("TankPrefab", GamePlayController.playerpath);
            var point = new GameObject("Tankpoint");
            var tanks = new TankContainer();
            tanks.tankobj.Add(new Tankdata { name = "first", Tankhealth = 80, position_x = 4 });
            tanks.tankobj.Add(new Tankdata { name = "second", Tankspeed = 30 });
            string file = Path.GetTempFileName();
            SaveData.Save(file, tanks);
            // Each tank is written as a Tank element whose name attribute holds its name.
            Assert.Contains("<Tank name=\"first\">", File.ReadAllText(file));

            // Loading restores the tanks in order with their fields, spawns two children, and
            // fires each event once.
            SaveData.Load(file);
            File.Delete(file);
            Assert.Equal(new[] { "first", "second" }, SaveData.tankcontainer.tankobj.Select(t => t.name));
            Assert.Equal(80, SaveData.tankcontainer.tankobj[0].Tankhealth);
            Assert.Equal(2, point.transform.children.Count);
            Assert.Equal((1, 1), (saves, loads));
        }
        finally
        {
            SaveData.onBeforeSave -= saved;
            SaveData.onLoaded -= loaded;
        }
    }
}
