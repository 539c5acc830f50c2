/*
 * Exercises the mission and level selection screens. Each fact adds components to a fresh scene,
 * advances it with Host.Step, and then reads back GameRecord fields, sprites, texts and which
 * objects are active. Progress fields in GameRecord are set before the first step, so the
 * components see that progress when the scene first runs.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : GameTest
{
    [Fact]
    public void ALockedMissionRefusesAndAnOpenOneOpensLevelSelection()
    {
        GamePlayScene.Sound();
        var canvas = new GameObject("Canvas", typeof(RectTransform));
        var missions = Add<missionselector>();
        // The MissionSelection child carries the screenhandler, and the last assertion expects the
        // LevelSelection clone to end up parented to the canvas built above.
        GamePlayScene.Child(canvas, "MissionSelection", Vector3.zero).AddComponent<screenhandler>();
        Host.Step();
        Assert.True(missions.lock1.activeSelf == false && missions.lock2.activeSelf == false);

        // With OpenedMission left at its default, mission 2 is refused: exactly one "Mission
        // Locked" log line, and no LevelSelection clone exists.
        missions.Btn_Mission(2);
        Host.Step();
        Assert.Equal(1, Logged("Mission Locked"));
        Assert.Null(GameObject.Find("LevelSelection(Clone)"));

        // Raising OpenedMission to 2 lets the same call through, recording SelectedMIssion 2 and
        // creating the LevelSelection clone.
        GameRecord.OpenedMission = 2;
        missions.Btn_Mission(2);
        Host.Step();
        Assert.Equal(2, GameRecord.SelectedMIssion);
        Assert.Same(canvas.transform, GameObject.Find("LevelSelection(Clone)").transform.parent);
    }

    [Fact]
    public void LevelButtonsShowTheLevelFromItemsAndLockLevelsAboveTheOpenedOne()
    {
        // Openedlevel 11 on mission 2 leaves only the first entry of maplevels unlocked; index 0
        // stays empty, so the loop fills entries 1 to 10.
        GameRecord.Openedlevel = 11;
        GameRecord.SelectedMIssion = 2;
        GameRecord.SelectedTank = 2;
        var page = Add<Formissionselection>();
        page.maplevels = new GameObject[11];
        for (int i = 1; i < 11; i++) page.maplevels[i] = new GameObject("Level" + i, typeof(Image));
        var button = Add<levelindexer>();
        button.indexNo = 2;
        var firstLevel = Add<indexer>();
        firstLevel.indexNo = 1;
        Host.Step();
        Assert.Equal(2, GameRecord.OpenedMission);
        Assert.Same(page.levelunlock, page.maplevels[1].GetComponent<Image>().sprite);
        Assert.Same(page.Levelock, page.maplevels[2].GetComponent<Image>().sprite);

        // With SelectedMIssion 2, indexNo 2 becomes Selectedlevel 12, above Openedlevel 11.
        // Gotomission hides, the level warning shows, and the level's 9 enemies, 180 seconds and
        // 1200 reward appear in the texts and in GameRecord.
        button.levebutton();
        Assert.Equal(12, GameRecord.Selectedlevel);
        Assert.False(page.Gotomission.gameObject.activeSelf);
        Assert.Equal(("9", "180", "1200"), (page.Emenycount_text.text, page.TimeCounter_text.text, page.RewardCounter_text.text));
        Assert.Equal((180f, 1200, 9), (GameRecord.time, GameRecord.GameReward, GameRecord.enemy));
        Assert.True(button.Warning_Text.gameObject.activeSelf);
        Assert.False(button.Ammunitionwarning.gameObject.activeSelf);

        // The indexer with indexNo 1 selects level 1, within the opened range, so Gotomission
        // shows again.
        firstLevel.levebutton();
        Assert.Equal(1, GameRecord.Selectedlevel);
        Assert.True(page.Gotomission.gameObject.activeSelf);
        // A negative index shows the ammunition warning in place of the level warning.
        button.indexNo = -9;
        button.levebutton();
        Assert.True(button.Ammunitionwarning.gameObject.activeSelf);
        Assert.False(button.Warning_Text.gameObject.activeSelf);
    }

    [Fact]
    public void TheUpgradeLevelPanelShowsLevelOneThenTheChosenLevel()
    {
        // At default progress the panel opens on level 1 (2 enemies, 8 seconds, 100 reward), and
        // only the first map1levels entry is unlocked.
        var panel = Add<Tankupdateselection>();
        panel.map1levels = new[] { null, new GameObject("Level1", typeof(Image)), new GameObject("Level2", typeof(Image)) };
        Host.Step();
        Assert.Equal(("2", "8", "100"), (panel.Emenycount_text.text, panel.TimeCounter_text.text, panel.RewardCounter_text.text));
        Assert.Same(panel.levelunlock, panel.map1levels[1].GetComponent<Image>().sprite);
        Assert.Same(panel.Levelock, panel.map1levels[2].GetComponent<Image>().sprite);

        // Level 30 shows 24 enemies and a 3000 reward, and Gotomission hides.
        panel.GetlevelIndexNumber(30);
        Assert.Equal(("24", "3000"), (panel.Emenycount_text.text, panel.RewardCounter_text.text));
        Assert.False(panel.Gotomission.gameObject.activeSelf);

        // With Openedlevel 12 on mission 2, a new panel hides map1 and marks the map2 entries for
        // levels 11 and 12 unlocked and level 13 locked.
        GameRecord.Openedlevel = 12;
        GameRecord.OpenedMission = 2;
        var later = Add<Tankupdateselection>();
        later.map2levels = new[] { null, new GameObject("Level11", typeof(Image)), new GameObject("Level12", typeof(Image)), new GameObject("Level13", typeof(Image)) };
        Host.Step();
        Assert.Equal(2, GameRecord.OpenedMission);
        Assert.False(later.map1.activeSelf);
        Assert.Equal(new[] { later.levelunlock, later.levelunlock, later.Levelock }, later.map2levels.Skip(1).Select(l => l.GetComponent<Image>().sprite));
    }
}
