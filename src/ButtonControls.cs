/*
 * Drives the menu, stats and options panels by setting Animator parameters, and shows or wipes the
 * saved star counts kept in PlayerPrefs. Opening stats or options also closes the menu through
 * MenuBack.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonControls : MonoBehaviour
{
    public GameObject menu;
    public GameObject yourstats;
    public GameObject options;
    public GameObject resetstats;

    public GameObject whitestarsearned;
    public GameObject yellowstarsearned;
    public GameObject purplestarsearned;
    public GameObject nostar;

    private Animator menuAnimator;
    private Animator urstatAnimator;
    private Animator optionAnimator;

    /// <summary>
    /// Each call looks the Animator up again rather than relying on an earlier lookup. MenuBack
    /// sets the same "Speed" float to -3.
    /// </summary>
    public void MenuButton()
    {
        menuAnimator = menu.GetComponent<Animator>();
        menuAnimator.SetFloat("Speed", 3f);
    }

    public void MenuBack()
    {
        menuAnimator = menu.GetComponent<Animator>();
        menuAnimator.SetFloat("Speed", -3f);
    }

    public void urstatButton(){

        urstatAnimator = yourstats.GetComponent<Animator>();
        // The open handlers set "isOpen" to -1 and the back handlers set it to 1. OptionButton and
        // OptionBack follow the same pattern.
        urstatAnimator.SetInteger("isOpen", -1);
        MenuBack();

        // PlayerPrefs.GetInt gives 0 for a key that was never saved, so a fresh install shows 0 in
        // each field.
        whitestarsearned.GetComponentInChildren<Text>().text = PlayerPrefs.GetInt("WhiteStarsEarnedM").ToString();
        yellowstarsearned.GetComponentInChildren<Text>().text = PlayerPrefs.GetInt("YellowStarsEarnedM").ToString();
        purplestarsearned.GetComponentInChildren<Text>().text = PlayerPrefs.GetInt("PurpleStarsEarnedM").ToString();
        nostar.GetComponentInChildren<Text>().text = PlayerPrefs.GetInt("nostarM").ToString();
    }

    public void urstatBack(){

        urstatAnimator = yourstats.GetComponent<Animator>();
        urstatAnimator.SetInteger("isOpen", 1);
    }

    public void OptionButton() {
        optionAnimator = options.GetComponent<Animator>();
        optionAnimator.SetInteger("isOpen", -1);
        MenuBack();
    }

    public void OptionBack() {
        optionAnimator = options.GetComponent<Animator>();
        optionAnimator.SetInteger("isOpen", 1);
    }

    public void ResetStats() {
        // Removes every PlayerPrefs key, not only the four star counts read in urstatButton.
        PlayerPrefs.DeleteAll();

        resetstats.GetComponentInChildren<Text>().text = "Your stats has been reset!!!!";
    }
}
