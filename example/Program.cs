// The start: does Unity's part for one match, level 1 of mission 1, and presses what a player
// presses. It turns the tank until the crosshair is red and fires whenever the fire button shows,
// until the stage-clear popup opens or five minutes of game time pass. All it prints is computed
// by the game's classes.
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Host.Reset("LevelSelection");
        GameRecord.bulletcount1 = 30;
        GameRecord.bulletinuse = 1;
        GameRecord.SelectedMIssion = 1;
        var page = new GameObject("LevelSelection");
        Host.Wire(page.AddComponent<Formissionselection>());
        var levelButton = page.AddComponent<indexer>();
        levelButton.indexNo = 1;
        Host.Step();
        levelButton.levebutton();
        Application.LoadLevel("GamePlay");
        Host.Step();

        GamePlayScene.Build();
        Host.Step();
        var controller = UnityEngine.Object.FindObjectOfType<GamePlayController>();
        var ui = UnityEngine.Object.FindObjectOfType<UIController>();
        var aim = GameObject.Find("Aim").GetComponent<Image>();
        bool turning = false;
        while (!ui.stageclearpopup.activeSelf && Time.time < 300)
        {
            bool onEnemy = aim.color.r == 1 && aim.color.g == 0;
            if (onEnemy == turning)
            {
                if (turning) controller.isrotaterightrealease(); else controller.isrotaterightpress();
                turning = !turning;
            }
            if (onEnemy && ui.firebutton.activeSelf) ui.Fire_Button();
            Host.Step();
        }
        Host.Step();
        System.Console.WriteLine($"Enemies killed: {ui.enemyKilled} of {GameRecord.Totalenemy}");
        System.Console.WriteLine($"Coins: {GameRecord.silverCoins} silver, {GameRecord.goldCoins} gold");
        System.Console.WriteLine($"Openedlevel: {GameRecord.Openedlevel}");
    }
}
