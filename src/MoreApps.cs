/*
 * Each public method hands a fixed store page address to Application.OpenURL, which opens it
 * outside the game.
 */
using UnityEngine;

public class MoreApps : MonoBehaviour {

    public void OpenBiologyTrivia() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.nornevo.bioDef");
    }

    public void OpenWordScramble() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.Nornevo.WordMysticNAS");
    }

    public void OpenWordBricks() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.Nornevo.WordBricksArcade");
    }
}
