using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class DefinitionController : MonoBehaviour {
    public InputField inputF; // connet via the inspector window
    public Text termOfTheDayTerm;
    public Text termOfTheDayDef;

    /// <summary>
    /// The listener is added each time the object is enabled and removed when it is disabled, so
    /// the callback runs once per change.
    /// </summary>
    private void OnEnable() {
        inputF.onValueChanged.AddListener(delegate { inputChangedCallBack(); });
        TermOfTheDay();
    }

    private void OnDisable() {
        inputF.onValueChanged.RemoveAllListeners();
    }

    /// <summary>
    /// caaled when submit button is pressed
    /// </summary>
    public void InputSubmitCallBack() {
        // Input is trimmed and lower-cased so the lookup matches keys whatever the case or spacing
        // typed.
        string userInput = inputF.text.Trim().ToLower();
        // get the definition from this word
        OnSubmit.onSubmitScript.GetDefinition(userInput);
        OnSubmit.onSubmitScript.GetRelatedTerms(userInput);
    }

    /// <summary>
    /// call back when the input value change to change the definition
    /// </summary>
    private void inputChangedCallBack() { // when user is typing return matching words
        // Runs only while the field has focus, so text set from code does not start a real-time
        // search.
        if (inputF.isFocused) {

            string userInput = inputF.text.Trim().ToLower();

            OnSubmit.onSubmitScript.RealTimeInputWords(userInput);
        } 
    }

    private void TermOfTheDay() {
        Dictionary<string, string> randomDict = OnSubmit.onSubmitScript.GetRandomDict(); // get random dictionary

        // Random.Range with int arguments excludes the max, so the index stays in range; an empty
        // dictionary throws at ElementAt.
        int termPosition = Random.Range(0, randomDict.Count); // get random position from the dictionayry

        // ElementAt walks the dictionary each time, so the same index is looked up twice for key
        // and value.
        termOfTheDayTerm.text = randomDict.ElementAt(termPosition).Key.ToUpper(); // assign key to term of the Day
        termOfTheDayDef.text = randomDict.ElementAt(termPosition).Value; // assign value to term of the day definition

    }

    public void OnRealTimeRelatedTermClick(GameObject mTerm) {

        string userInput = mTerm.GetComponent<Text>().text.Trim().ToLower();

        OnSubmit.onSubmitScript.GetDefinition(userInput);
        OnSubmit.onSubmitScript.GetRelatedTerms(userInput);

        // Hides the real-time suggestions once a suggested term has been chosen.
        foreach(GameObject item in OnSubmit.onSubmitScript.relatimeRealted) {
            // inactivate
            item.SetActive(false);
        }
  
    }
}
