/*
 * Refreshes the silver, gold and experience labels from GameRecord every frame; experience shows a
 * quarter of GameReward, so 400 shows 100.
 */
using UnityEngine;
using UnityEngine.UI;
public class CoinsandexpCount : MonoBehaviour {
    public Text Silvercoins;
    public Text Goldcoins;
    public Text Experience;
   
    // Update is called once per frame
    void Update () {
        Silvercoins.text = GameRecord.silverCoins.ToString ();
        Goldcoins.text = GameRecord.goldCoins.ToString ();
        Experience.text = (GameRecord.GameReward/4).ToString ();
    }
}
