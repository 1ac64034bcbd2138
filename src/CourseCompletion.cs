/*
 * Shows course progress as the share of trivia terms the player has cleared. Awake loads the saved
 * cleared-word list into a static field. Start divides its count by the total number of entries
 * across five trivia dictionaries, then sets the image fill amount and the percentage label.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CourseCompletion : MonoBehaviour
{

    private PlayerData saveData;
    public static List<string> savClearedWords;
    public static int savPurpleStars;

    private int numOfClearedWords;
    private int totalNumOfWords;

    public GameObject coursefill;


    private void Awake()
    {
        saveData = Savemanager.LoadPlayer();

        if (saveData == null)
        {
            // With no save data, the list starts empty, so Start reads a count of 0.
            savClearedWords = new List<string>(); // new list
        }
        else
        {
            savClearedWords = saveData.clearedWords;
            savPurpleStars = saveData.purpleStars;
        }
    }


    // Start is called before the first frame update
    void Start()
    {
        numOfClearedWords = savClearedWords.Count; // total numof cleared words
        TotalNumOfWords();
        // With the 41 entries in the five dictionaries and 10 cleared words, 10/41 gives 24.39,
        // shown as "24.39% Completed" with a fill of about 0.244.
        var percentage = ((float) numOfClearedWords / totalNumOfWords) * 100;
        coursefill.GetComponent<Image>().fillAmount = ((float) numOfClearedWords / totalNumOfWords);
        coursefill.GetComponentInChildren<Text>().text = percentage.ToString("0.00") + "% Completed";
    }

    private void TotalNumOfWords()
    {
        // Six_Dictionary is not part of the total.
        totalNumOfWords = a_dictionary.triviaDictionary.One_Dictionary().Count +
                                 a_dictionary.triviaDictionary.Two_Dictionary().Count +
                                 a_dictionary.triviaDictionary.Three_Dictionary().Count +
                                 a_dictionary.triviaDictionary.Four_Dictionary().Count +
                                 a_dictionary.triviaDictionary.Five_Dictionary().Count;
    }
}
