/*
 * Drives the glossary screen: definition lookup, related-term suggestions and prefix suggestions
 * while the user types, all read from NewDictionary's five tables. Getdef takes a tapped label's
 * text, trims and lowercases it, then calls GetDefinition and GetRelatedTerms in that order.
 * Update moves the related-terms panel every frame so that it stays just below the result text as
 * the text's height changes. LoadScene swaps scenes asynchronously and shows the loading object
 * while it runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using UnityEngine.SceneManagement;

public class OnSubmit : MonoBehaviour
{

    public InputField searchTerm;
    public GameObject didumean1;
    private List<string> didumean = new List<string>();
    public GameObject[] diduMeanObjs;

    public GameObject relatedterms;
    public GameObject srchresult;
    public GameObject loading;
    public GameObject[] relatimeRealted;

    /// <summary>
    /// Assigned in Awake, so other scripts can reach this component statically once it has woken.
    /// </summary>
    public static OnSubmit onSubmitScript;
    private static Dictionary<string, string> relatedTermsDict;
    void Awake()
    {
        onSubmitScript = GetComponent<OnSubmit>();
    }

    /// <summary>
    /// relatedTerm must carry a Text component. Labels filled by GetRelatedTerms show keys
    /// uppercased, for example "CELL WALL", and ToLower turns that back into the key "cell wall" so
    /// the case-sensitive lookups can match it.
    /// </summary>
    public void Getdef(GameObject relatedTerm)
    {
        Text gettext = relatedTerm.GetComponent<Text>();
        var textString = gettext.text.Trim().ToLower();
        GetDefinition(textString);
        GetRelatedTerms(textString);

    }

    /// <summary>
    /// Splits the term on single spaces and keeps every key in one random table that contains any
    /// of the words as a substring. The term itself is left out, and a key matched by two words is
    /// added only once. An empty term gives one empty word, which every key contains, so the whole
    /// table is collected.
    /// </summary>
    public void GetRelatedTerms(string term)
    {
        didumean.Clear();
        Dictionary<string, string> d_random;
        string[] term_arr = term.Split(' ');
        // The table is drawn at random, so related terms vary between calls and may come from a
        // table that does not hold the term itself.
        d_random = GetRandomDict();

        foreach (var pair in d_random)
        {

            for (int ix = 0; ix < term_arr.Length; ix++)
            {

                if ((pair.Key).Contains(term_arr[ix]) && pair.Key != term &&!didumean.Contains(pair.Key))
                {
                    didumean.Add(pair.Key);
                }
            }
        }

        Text relatedTermsText1 = didumean1.GetComponent<Text>();
        relatedTermsText1.text = "Related terms..";

        int shownCount = 3;

        // Labels beyond the match count are emptied so no term from an earlier lookup stays shown.
        for (int i = didumean.Count; i < diduMeanObjs.Length; i++)
        {
            diduMeanObjs[i].GetComponent<Text>().text = string.Empty;
        }
        if (didumean.Count == 0) { }
        else
        {
            // For example, two matches lower shownCount to 2, so only labels 0 and 1 are filled.
            if (didumean.Count < shownCount) { shownCount = didumean.Count; }
            for (int i = 0; i < shownCount; i++)
            {
                Text relatedTermsText_new = diduMeanObjs[i].GetComponent<Text>();
                // Shown uppercased; Getdef lowercases the text again when the label is tapped.
                relatedTermsText_new.text = didumean[i].ToUpper();
            }

        }
    }


    public Dictionary<string, string> GetRandomDict() {

        
        Dictionary<string, string> d_random;
        // The integer overload excludes the upper bound, so the result is 0 to 4; the final else
        // branch returns an empty table as a fallback outside that range.
        int random_dict = Random.Range(0, 5);
        if (random_dict == 0)
        {
            d_random = NewDictionary.definitionDict.One_Dictionary();
        }
        else if (random_dict == 1)
        {
            d_random = NewDictionary.definitionDict.Two_Dictionary();
        }
        else if (random_dict == 2)
        {
            d_random = NewDictionary.definitionDict.Three_Dictionary();
        }
        else if (random_dict == 3)
        {
            d_random = NewDictionary.definitionDict.Four_Dictionary();
        }
        else if (random_dict == 4)
        {
            d_random = NewDictionary.definitionDict.Five_Dictionary();
        }
        else
        {
            d_random = new Dictionary<string, string>();
        }
        return d_random;
    }

    /// <summary>
    /// Tries the tables from One to Five and stops at the first hit. For example, "homeostasis"
    /// misses One and is found in Two. A hit shows "TERM: definition" and a miss shows the
    /// not-found message, and both clear the input field. An empty term changes nothing. The match
    /// is case-sensitive, so callers must pass lowercase text.
    /// </summary>
    public void GetDefinition(string term)
    {
        string value = string.Empty;
        Text gettext = srchresult.GetComponent<Text>();
        if (term != string.Empty)
        {


            // On a miss TryGetValue resets value, but value is only read after a hit, so each
            // attempt can safely reuse it.
            bool gotIt = NewDictionary.definitionDict.One_Dictionary().TryGetValue(term, out value);
            if (!gotIt)
            {
                gotIt = NewDictionary.definitionDict.Two_Dictionary().TryGetValue(term, out value);
                if (!gotIt)
                {
                    gotIt = NewDictionary.definitionDict.Three_Dictionary().TryGetValue(term, out value);
                    if (!gotIt)
                    {
                        gotIt = NewDictionary.definitionDict.Four_Dictionary().TryGetValue(term, out value);
                        if (!gotIt)
                        {
                            gotIt = NewDictionary.definitionDict.Five_Dictionary().TryGetValue(term, out value);
                            if (!gotIt)
                            {
                                gettext.text = "The term '" + term + "' not found in the database";
                                searchTerm.text = string.Empty;
                            }
                            else {
                                gettext.text = term.ToUpper() + ": " + value;
                                searchTerm.text = string.Empty;
                    }
                        }
                        else
                        {
                            gettext.text = term.ToUpper() + ": " + value;
                        searchTerm.text = string.Empty;
                    }
                }
                    else
                    {
                        gettext.text = term.ToUpper() + ": " + value;
                    searchTerm.text = string.Empty;
                }
            }
                else
                {
                    gettext.text = term.ToUpper() + ": " + value;
                searchTerm.text = string.Empty;
            }
        }
            else
            {
                gettext.text = term.ToUpper() + ": " + value;
            searchTerm.text = string.Empty;
        }

        }
    }

    /// <summary>
    /// Picks one table from the query's first character and keeps the keys that start with the
    /// query. For example, "bl" scans One and finds "blood cell" and "blood pressure", so two slots
    /// show and the third is hidden. A query whose first character falls in none of the ranges,
    /// such as an uppercase letter, yields no results and hides every slot.
    /// </summary>
    public void RealTimeInputWords(string query) {
        
        List<string> results = new List<string>();

        if (!string.IsNullOrEmpty(query) && char.IsDigit(query[0]) || query.StartsWith("a") || query.StartsWith("b") || query.StartsWith("c"))
        {
            foreach (var key in NewDictionary.definitionDict.One_Dictionary().Keys)
            {
                // The length check comes before Substring so that a query longer than the key is
                // skipped rather than throwing.
                if (key.Length >= query.Length && key.Substring(0, query.Length).Equals(query))
                    results.Add(key);
            }
            Debug.Log(query);
        }
        else if (!string.IsNullOrEmpty(query) && query.StartsWith("d") || query.StartsWith("e") || query.StartsWith("f") || query.StartsWith("g") || query.StartsWith("h"))
        {
            foreach (var key in NewDictionary.definitionDict.Two_Dictionary().Keys)
            {
                if (key.Length >= query.Length && key.Substring(0, query.Length).Equals(query))
                    results.Add(key);
            }
        }
        else if (!string.IsNullOrEmpty(query) && query.StartsWith("i") || query.StartsWith("j") || query.StartsWith("k") || query.StartsWith("l") || query.StartsWith("m") || query.StartsWith("n") || query.StartsWith("o"))
        {
            foreach (var key in NewDictionary.definitionDict.Three_Dictionary().Keys)
            {
                if (key.Length >= query.Length && key.Substring(0, query.Length).Equals(query))
                    results.Add(key);
            }
        }
        else if (!string.IsNullOrEmpty(query) && query.StartsWith("p") || query.StartsWith("q") || query.StartsWith("r"))
        {
            foreach (var key in NewDictionary.definitionDict.Four_Dictionary().Keys)
            {
                if (key.Length >= query.Length && key.Substring(0, query.Length).Equals(query))
                    results.Add(key);
            }
        }
        else if (!string.IsNullOrEmpty(query) && query.StartsWith("s") || query.StartsWith("t") || query.StartsWith("u") || query.StartsWith("v") || query.StartsWith("w") || query.StartsWith("x") || query.StartsWith("y") || query.StartsWith("z"))
        {
            foreach (var key in NewDictionary.definitionDict.Five_Dictionary().Keys)
            {
                if (key.Length >= query.Length && key.Substring(0, query.Length).Equals(query))
                    results.Add(key);
            }
        }
        // Only the first matches are shown; slots beyond the result count are hidden.
        int shownCount = 3;
        if (results.Count < shownCount) { shownCount = results.Count; }
        for (int i = 0; i < shownCount; i++)
        {
            // A slot is activated before its child Text is set, so a slot hidden by an earlier
            // query shows again.
            relatimeRealted[i].SetActive(true);
            relatimeRealted[i].GetComponentInChildren<Text>().text = results[i];
        }
        // Any slots past the shown count are deactivated, so with no matches every slot is hidden.
        for (int i = shownCount; i < relatimeRealted.Length; i++)
        {
            relatimeRealted[i].SetActive(false);
        }

    }

    // Update is called once per frame
    void Update()
    {
        // Treats the result text's local y as its top edge. With y = -100 and height 240 the panel
        // goes to -100 - (240 + 10) = -350, with x fixed at 316. Assigning a Vector2 sets the
        // local z to 0.
        float resultY = srchresult.transform.GetComponent<RectTransform>().localPosition.y;
        RectTransform resultRect = srchresult.transform.GetComponent<RectTransform>();
        float resultHeight = resultRect.rect.height;
        relatedterms.transform.GetComponent<RectTransform>().localPosition = new Vector2(316, resultY - (resultHeight + 10f));
    }

    public void LoadScene(string sceneName)
    {
        StartCoroutine(LoadAsynchronously(sceneName));
    }

    IEnumerator LoadAsynchronously (string sceneName)
    {
        // The loop runs once per frame until loading finishes; yield return null waits one frame.
        // If the operation is already done at the first check, the loading object is never shown.
        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneName);
        while(!operation.isDone)
        {
            loading.SetActive(true);
            Text _loading = loading.GetComponentInChildren<Text>();
            _loading.text = "Loading...";
            yield return null;
        }
    }
}
