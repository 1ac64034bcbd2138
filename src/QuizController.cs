/*
 * Runs a multiple-choice word quiz and keeps its progress. MakeTrivia picks a term from one of
 * five trivia dictionaries and shows the term's paired text as the question. It fills the choice
 * list with look-alike terms: first by equal length and shared words, then by shared prefixes and
 * suffixes, then by random draws. ReadQuestions types the question out and ShowMChoice reveals
 * four choices one second apart; clicks then pass through IstheAnsCorrect into
 * CheckAnswerAndGivePoints. Score, win streak and three tiers of star fill live in PlayerPrefs and
 * are reread on every click, while cleared terms and purple-star counts sit in CourseCompletion
 * and are written to disk by Savemanager through PlayerData.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

public class QuizController : MonoBehaviour
{
    public GameObject loadingTrivia;
    public GameObject mChoiceborder, question, mchoicecontainer;
    public GameObject choice1, choice2, choice3, choice4;
    public GameObject incorrect, tickmark, meaning;
    public GameObject loading;
    public GameObject scoretick, scoresum, menu, decoymenuback;
    public GameObject winstreakanim;
    public GameObject fivestarwhite, fivestaryellow, fivestarpurple;
    /// <summary>
    /// Running total shown in scoresum; mirrored to the "ScoreM" PlayerPrefs key and reloaded from
    /// it at the start of each answer check.
    /// </summary>
    private int _score;
    private int _whitestarsEarned, _yellowstarsEarned, _purplestarsearned, _nostar;
    /// <summary>
    /// Points the current question is still worth: ResetTrivia sets 40, each wrong pick lowers it
    /// by 10 and a correct pick drops it to 0; its value also picks the penalty size and whether
    /// stars are earned.
    /// </summary>
    private int fullscore;
    /// <summary>
    /// Count of consecutive first-try correct answers, stored under "WinstreakM"; 5 or more shows
    /// the yellow star and 25 or more also the purple one.
    /// </summary>
    private int _winstreak;
    /// <summary>
    /// Fill fractions of the three star images, moved in steps of 0.2 so five steps fill a star.
    /// </summary>
    private float _fillamntwhite, _fillamntyellow, _fillamntpurple;
    private int cycles;
    /// <summary>
    /// Cached Image components; whiteStarfill is assigned only in SetUpStarSystem, so that method
    /// must have run, through ResetTrivia, before an answer is checked.
    /// </summary>
    private Image whiteStarfill, yellowStarfill, purpleStarfill;

    //new quiz
    static Dictionary<string, string> selDict;
    /// <summary>
    /// Candidate terms for the current question; while MakeTrivia builds it, index 0 holds the
    /// correct term, which the matching helpers read as their reference.
    /// </summary>
    List<string> multiChoice;

    /// <summary>
    /// False while a question is being built, so clicks are ignored; MakeTrivia sets it true once
    /// the choice list is complete.
    /// </summary>
    public static bool hasTriviaSetUp;

    public static QuizController quizControllerScript;

    /// <summary>
    /// Runs before any Start in the scene, so the static handle is set before other scripts read it
    /// in their Start.
    /// </summary>
    void Awake()
    {
        quizControllerScript = GetComponent<QuizController>();
    }


    // Start is called before the first frame update
    void Start()
    {
        // Shows the stored score at once, before the first question is built.
        Text _scoresum = scoresum.GetComponent<Text>();
        _score = PlayerPrefs.GetInt("ScoreM");
        _scoresum.text = _score.ToString();


        decoymenuback.SetActive(false);
        SetupTrivia();
    }

    /// <summary>
    /// Places the choices container just under the question: its y is the question's y minus the
    /// question height and a 10-unit gap, so a question at y 100 with height 80 puts the container
    /// at y 10; x is fixed.
    /// </summary>
    void AdjustMChoiceContainerPos()
    {
        float _questionPosY = question.GetComponent<RectTransform>().localPosition.y;
        float _questionHeight = question.GetComponent<RectTransform>().rect.height;
        mchoicecontainer.GetComponent<RectTransform>().localPosition = new Vector2(-37f, _questionPosY - (_questionHeight + 10f));

        mChoiceborder.SetActive(true);
    }


    void SetUpStarSystem()
    {
        // Loads star state saved by CheckAnswerAndGivePoints; PlayerPrefs returns 0 for keys never
        // written.
        _fillamntwhite = PlayerPrefs.GetFloat("StarM");
        _fillamntyellow = PlayerPrefs.GetFloat("fillamntyellowM");
        _fillamntpurple = PlayerPrefs.GetFloat("fillamntpurpleM");
        _winstreak = PlayerPrefs.GetInt("WinstreakM");

        // Streak thresholds pick which stars show: below 5 hides yellow and purple, 5 to 24 shows
        // yellow only, 25 and up shows both; e.g. a streak of 12 shows yellow but not purple.
        if (_winstreak >= 5 && _winstreak < 25)
        {
            fivestaryellow.SetActive(true);
            fivestarpurple.SetActive(false);
        }
        else if (_winstreak >= 25)
        {
            fivestaryellow.SetActive(true);
            fivestarpurple.SetActive(true);
        }
        else
        {
            fivestaryellow.SetActive(false);
            fivestarpurple.SetActive(false);
        }
        whiteStarfill = fivestarwhite.GetComponent<Image>();
        whiteStarfill.fillAmount = _fillamntwhite;

        yellowStarfill = fivestaryellow.GetComponent<Image>();
        yellowStarfill.fillAmount = _fillamntyellow;

        purpleStarfill = fivestarpurple.GetComponent<Image>();
        purpleStarfill.fillAmount = _fillamntpurple;

    }


    void SelectTriviaQuestion()
    {
    }

    /// <summary>
    /// Adds keys sharing at least one whole word with the correct term; e.g. for "sea lion", a key
    /// "lion, mountain" qualifies because "lion," with its comma trimmed equals "lion". The
    /// Contains check adds each key once even when several words match, and skips the correct term
    /// already at index 0.
    /// </summary>
    void AddSimKeysToMChoice()
    {
        List<string> _selQuestionsplit = multiChoice[0].Split(' ').ToList();
        for (int c = 0; c < 5; c++)
        {
            foreach (var x in IterateThruEachDict(c))
            {
                // The cap of four includes the correct term, so at most three keys are added;
                // break only ends the current dictionary, but each later dictionary then stops at
                // its first key.
                if (multiChoice.Count() == 4) break;
                string _key = x.Key;
                List<string> _keyStrings = _key.Split(' ').ToList();
                for (int i = 0; i < _keyStrings.Count(); i++)
                {
                    if (!multiChoice.Contains(_key) && _selQuestionsplit.Contains(_keyStrings[i].TrimEnd(',')))
                    {
                        multiChoice.Add(_key);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Adds keys with exactly as many characters as selQuestion that also match it word for word at
    /// some position; e.g. "red fox" and "red cat" both have 7 characters and share word 0, so "red
    /// cat" is added.
    /// </summary>
    void AddSimKeysWithSimLenToMchoice(string selQuestion)
    {
        List<string> _selQuestionsplit = multiChoice[0].Split(' ').ToList();
        for (int c = 0; c < 5; c++)
        {
            foreach (var x in IterateThruEachDict(c))
            {
                if (multiChoice.Count() == 4) break;
                string _key = x.Key;
                List<string> _keyStrings = _key.Split(' ').ToList();
                // Loops over the shorter word list so index i is valid in both lists; the two
                // branches differ only in which count bounds the loop.
                if (_selQuestionsplit.Count == _keyStrings.Count || _selQuestionsplit.Count > _keyStrings.Count)
                {
                    for (int i = 0; i < _keyStrings.Count(); i++)
                    {
                        if (!multiChoice.Contains(_key) && _key.Length == selQuestion.Length && _selQuestionsplit[i].Equals(_keyStrings[i].TrimEnd(',')))
                        {
                            multiChoice.Add(_key);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < _selQuestionsplit.Count(); i++)
                    {
                        if (!multiChoice.Contains(_key) && _key.Length == selQuestion.Length && _selQuestionsplit[i].Equals(_keyStrings[i].TrimEnd(',')))
                        {
                            multiChoice.Add(_key);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Strips "of", "are" and "and" in any letter case; the loop runs over a copy, so removing from
    /// the list does not break the enumeration, and the same list instance is returned changed.
    /// </summary>
    List<string> RemoveCommonWrdsFrmList(List<string> ansSplit)
    {
        List<string> _commonWordsInEnglish = new List<string> { "of", "are", "and" };
        foreach (string s in ansSplit.ToList())
        {
            if (_commonWordsInEnglish.Contains(s.ToLower()))
            {
                ansSplit.Remove(s);
            }
        }
        return ansSplit;
    }

    /// <summary>
    /// Adds keys that begin with the first ssNum characters of the correct term; e.g. ssNum 4 and
    /// "plant" give "plan", so "planet" qualifies. Does nothing when the term is shorter than
    /// ssNum.
    /// </summary>
    void CheckStartSubStringMatch(string selQuestion, int ssNum)
    {
        List<string> _selQuestionsplit = RemoveCommonWrdsFrmList(multiChoice[0].Split(' ').ToList());

        if (selQuestion.Length >= ssNum)
        {
            string _selQuestionSubstr = selQuestion.Substring(0, ssNum);
            for (int c = 0; c < 5; c++)
            {
                foreach (var x in IterateThruEachDict(c))
                {
                    if (multiChoice.Count() == 4) break;
                    string _key = x.Key;
                    List<string> _keyStrings = _key.Split(' ').ToList();
                    if (!multiChoice.Contains(_key) && _key.Length >= ssNum
                        && _key.StartsWith(_selQuestionSubstr))
                    {
                        multiChoice.Add(_key);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Takes the last ssNum characters of the whole correct term and adds keys in which any one
    /// word ends with them; e.g. ssNum 4 and "nation" give "tion", matched by "motion" in "motion
    /// picture".
    /// </summary>
    void CheckEndSubStringMatch(string selQuestion, int ssNum)
    {
        if (selQuestion.Length >= ssNum)
        {
            string _selQuestionSubstr = selQuestion.Substring(selQuestion.Length - ssNum, ssNum);
            for (int c = 0; c < 5; c++)
            {
                foreach (var x in IterateThruEachDict(c))
                {
                    if (multiChoice.Count() == 4) break;
                    string _key = x.Key;
                    List<string> _keyStrings = _key.Split(' ').ToList();
                    for (int i = 0; i < _keyStrings.Count(); i++)
                    {
                        // Testing each word lets a multi-word key match through a word that is not
                        // its last.
                        if (!multiChoice.Contains(_key) && _keyStrings[i].Length >= ssNum
                        && _keyStrings[i].EndsWith(_selQuestionSubstr))
                        {
                            multiChoice.Add(_key);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Prepares the UI for a fresh question; fullscore returns to 40 so the first pick can earn
    /// full points and stars.
    /// </summary>
    void ResetTrivia()
    {
        fullscore = 40;
        tickmark.SetActive(false);
        // Rereads star fills and visibility from PlayerPrefs and recaches the Image components
        // used when answers are scored.
        SetUpStarSystem();
        choice1.SetActive(false);
        choice2.SetActive(false);
        choice3.SetActive(false);
        choice4.SetActive(false);
        mChoiceborder.SetActive(false);
        incorrect.GetComponent<Text>().text = string.Empty;
        meaning.GetComponent<Text>().text = string.Empty;
        // Text color doubles as per-choice state in CheckAnswerAndGivePoints, blue after a correct
        // pick and _red after a wrong one; setting it back to black lets each choice be scored
        // again.
        choice1.GetComponentInChildren<Text>().color = Color.black;
        choice2.GetComponentInChildren<Text>().color = Color.black;
        choice3.GetComponentInChildren<Text>().color = Color.black;
        choice4.GetComponentInChildren<Text>().color = Color.black;
        choice1.GetComponent<Toggle>().isOn = false;
        choice2.GetComponent<Toggle>().isOn = false;
        choice3.GetComponent<Toggle>().isOn = false;
        choice4.GetComponent<Toggle>().isOn = false;
    }

    void ActivateLoading()
    {
        // Blocks answer checks until MakeTrivia finishes.
        hasTriviaSetUp = false;
        loadingTrivia.SetActive(true);
    }

    /// <summary>
    /// Builds one question; every step up to the final yield runs in the frame SetupTrivia is
    /// called, since nothing before it yields.
    /// </summary>
    IEnumerator MakeTrivia()
    {
        ResetTrivia();
        // A new list for each question, so choices from the previous one do not carry over.
        multiChoice = new List<string>();
        selDict = GetRandomTriviaDict();
        // Random.Range(int,int) excludes the upper bound, so the count itself reaches the last entry.
        int _randomQuestionIndex = UnityEngine.Random.Range(0, selDict.Count);
        string _selQuestion = selDict.ElementAt(_randomQuestionIndex).Key;
        // Every key of the five dictionaries, used to tell when all terms are cleared and to count
        // length-matching keys for the fill step.
        List<string> _allKeys = Enumerable.Range(0, 5).SelectMany(c => IterateThruEachDict(c).Keys).ToList();
        // Rerolls both the dictionary and the index until a word not yet cleared is found; once
        // every word is cleared, cleared words are asked again.
        bool _allCleared = _allKeys.All(CourseCompletion.savClearedWords.Contains);
        // Ends only by chance, but each pass can hit an uncleared key, and at least one exists
        // whenever _allCleared is false.
        while (!_allCleared && CourseCompletion.savClearedWords.Contains(_selQuestion))
        {
            selDict = GetRandomTriviaDict();
            _randomQuestionIndex = UnityEngine.Random.Range(0, selDict.Count);
            _selQuestion = selDict.ElementAt(_randomQuestionIndex).Key;
        }
        // The question shown is the key's paired value with its first letter raised; the key
        // itself is the answer that appears among the choices.
        string _questionString = FirstletterUpperCase(selDict.ElementAt(_randomQuestionIndex).Value);

        // Puts the answer at index 0, where the matching helpers read it.
        multiChoice.Add(_selQuestion);

        //simletter match
        AddSimKeysWithSimLenToMchoice(_selQuestion);
        // Helpers run from closest match to loosest: same length with an aligned word, any shared
        // word, prefixes of 6, 5 and 4 characters, then suffixes of the same sizes. Each helper
        // stops at four entries, so the random fill below always adds at least one key.
        if (multiChoice.Count < 5)
        {
            AddSimKeysToMChoice();
        }
        if (multiChoice.Count < 5)
        {
            CheckStartSubStringMatch(_selQuestion, 6);
        }
        if (multiChoice.Count < 5)
        {
            CheckStartSubStringMatch(_selQuestion, 5);
        }
        if (multiChoice.Count < 5)
        {
            CheckStartSubStringMatch(_selQuestion, 4);
        }
        if (multiChoice.Count < 5)
        {
            CheckEndSubStringMatch(_selQuestion, 6);
        }
        if (multiChoice.Count < 5)
        {
            CheckEndSubStringMatch(_selQuestion, 5);
        }
        if (multiChoice.Count < 5)
        {
            CheckEndSubStringMatch(_selQuestion, 4);
        }
        // Keeps drawing random keys of the same length as the question until five entries exist;
        // if too few keys of that length are left, keys of any length are taken.
        bool _anyLength = _allKeys.Count(k => k.Length == _selQuestion.Length && !multiChoice.Contains(k)) < 5 - multiChoice.Count;
        while (multiChoice.Count < 5)
        {
            Dictionary<string, string> _tempDict = GetRandomTriviaDict();
            int _randomNum = UnityEngine.Random.Range(0, _tempDict.Count);
            string _tempKey = _tempDict.ElementAt(_randomNum).Key;
            if (!multiChoice.Contains(_tempKey) && (_anyLength || _tempKey.Length == _selQuestion.Length))
            {
                multiChoice.Add(_tempKey);
            }
        }

        // Leaves the four other candidates; once the answer is put back, the list holds five
        // again, and the entry pushed to index 4 is never displayed, since ShowMChoice reads
        // indices 0 to 3.
        multiChoice.RemoveAt(0);
        // The correct key is re-inserted at a random slot after removing it from index 0; with four
        // entries left the index is 0 to 3, so any of the four choices can hold the answer.
        multiChoice.Insert(UnityEngine.Random.Range(0, multiChoice.Count()), selDict.ElementAt(_randomQuestionIndex).Key);

        //Read Question and multiple choice
        StartCoroutine(ReadQuestions(_questionString));
        // Set as soon as the typing coroutine has started, not when it ends; the choices stay
        // inactive until ShowMChoice enables them.
        hasTriviaSetUp = true;
        loadingTrivia.SetActive(false);
        yield return null;

    }


    /// <summary>
    /// Called from Start; as a public method it can also begin each later question.
    /// </summary>
    public void SetupTrivia()
    {
        ActivateLoading();
        StartCoroutine(MakeTrivia());
    }

    /// <summary>
    /// Types the question one character per 0.06 seconds, so a 50-character question takes 3
    /// seconds, then places the choices container under the final text and waits for the choices to
    /// be revealed.
    /// </summary>
    IEnumerator ReadQuestions(string questionString)
    {
        string newStr = string.Empty;
        Text _question = question.GetComponent<Text>();


        foreach (char c in questionString)
        {
            yield return new WaitForSeconds(0.06f);
            newStr += c;
            _question.text = newStr;
        }


        AdjustMChoiceContainerPos();
        yield return StartCoroutine(ShowMChoice());
    }

    IEnumerator ShowMChoice()
    {
        // Each choice gets its text before it is activated, one second apart, so the fourth
        // appears four seconds after typing ends.
        yield return new WaitForSeconds(1f);
        Text _choice1 = choice1.GetComponentInChildren<Text>();
        _choice1.text = FirstletterUpperCase(multiChoice[0]);
        choice1.SetActive(true);
        yield return new WaitForSeconds(1);

        Text _choice2 = choice2.GetComponentInChildren<Text>();
        _choice2.text = FirstletterUpperCase(multiChoice[1]);
        choice2.SetActive(true);
        yield return new WaitForSeconds(1);


        Text _choice3 = choice3.GetComponentInChildren<Text>();
        _choice3.text = FirstletterUpperCase(multiChoice[2]);
        choice3.SetActive(true);
        yield return new WaitForSeconds(1);

        Text _choice4 = choice4.GetComponentInChildren<Text>();
        _choice4.text = FirstletterUpperCase(multiChoice[3]);
        choice4.SetActive(true);
    }

    /// <summary>
    /// Merges two dictionaries; for a key in both, d1's value wins because Concat keeps d1's pairs
    /// first and First takes that one; e.g. {"a":"x"} and {"a":"y","b":"z"} give {"a":"x","b":"z"}.
    /// </summary>
    Dictionary<string, string> ConcatDicts(Dictionary<string, string> d1, Dictionary<string, string> d2)
    {
        var dupFreeData = d1.Concat(d2)
                      .GroupBy(d => d.Key)
                      .ToDictionary(d => d.Key, d => d.First().Value);
        return dupFreeData;
    }

    /// <summary>
    /// Random.Range(0, 5) returns 0 to 4, so each dictionary is equally likely; a key's own chance
    /// then depends on its dictionary's size, e.g. 1/5 × 1/20 in a 20-entry dictionary.
    /// </summary>
    public Dictionary<string, string> GetRandomTriviaDict()
    {
        int _randomDictNum = Random.Range(0, 5);
        if (_randomDictNum == 0)
        {
            return a_dictionary.triviaDictionary.One_Dictionary();
        }
        else if (_randomDictNum == 1)
        {
            return a_dictionary.triviaDictionary.Two_Dictionary();
        }
        else if (_randomDictNum == 2)
        {
            return a_dictionary.triviaDictionary.Three_Dictionary();
        }
        else if (_randomDictNum == 3)
        {
            return a_dictionary.triviaDictionary.Four_Dictionary();
        }
        else if (_randomDictNum == 4)
        {
            return a_dictionary.triviaDictionary.Five_Dictionary();
        }
        else
        {
            return new Dictionary<string, string>();
        }
    }

    /// <summary>
    /// Maps 0 to 4 to the same five dictionaries in fixed order, so loops over c from 0 to 4 visit
    /// every key; any other number yields a new empty dictionary.
    /// </summary>
    Dictionary<string, string> IterateThruEachDict(int dictNum)
    {
        if (dictNum == 0)
        {
            return a_dictionary.triviaDictionary.One_Dictionary();
        }
        else if (dictNum == 1)
        {
            return a_dictionary.triviaDictionary.Two_Dictionary();
        }
        else if (dictNum == 2)
        {
            return a_dictionary.triviaDictionary.Three_Dictionary();
        }
        else if (dictNum == 3)
        {
            return a_dictionary.triviaDictionary.Four_Dictionary();
        }
        else if (dictNum == 4)
        {
            return a_dictionary.triviaDictionary.Five_Dictionary();
        }
        else
        {
            return new Dictionary<string, string>();
        }
    }

    /// <summary>
    /// Finds the text paired with a choice key by trying the five dictionaries in order and
    /// returning the first non-empty value; TryGetValue sets the out value to null on a miss, so a
    /// key found in none returns null, not an empty string.
    /// </summary>
    string LookForQuestionAsked(string choiceTxt)
    {
        string _tempString = string.Empty;


        a_dictionary.triviaDictionary.One_Dictionary().TryGetValue(choiceTxt, out _tempString);
        if (!string.IsNullOrEmpty(_tempString))
        {
            return _tempString;
        }

        a_dictionary.triviaDictionary.Two_Dictionary().TryGetValue(choiceTxt, out _tempString);
        if (!string.IsNullOrEmpty(_tempString))
        {
            return _tempString;
        }

        a_dictionary.triviaDictionary.Three_Dictionary().TryGetValue(choiceTxt, out _tempString);
        if (!string.IsNullOrEmpty(_tempString))
        {
            return _tempString;
        }

        a_dictionary.triviaDictionary.Four_Dictionary().TryGetValue(choiceTxt, out _tempString);
        if (!string.IsNullOrEmpty(_tempString))
        {
            return _tempString;
        }

        a_dictionary.triviaDictionary.Five_Dictionary().TryGetValue(choiceTxt, out _tempString);
        if (!string.IsNullOrEmpty(_tempString))
        {
            return _tempString;
        }

        return _tempString;
    }

    //for incorrect answers
    string GetFullDef(string choiceTxt)
    {
        // Same lookup order as LookForQuestionAsked but over NewDictionary.definitionDict, giving
        // the text shown under a wrongly picked choice; null when no dictionary holds the key.
        string _tempString = string.Empty;


        NewDictionary.definitionDict.One_Dictionary().TryGetValue(choiceTxt, out _tempString);
        if (!string.IsNullOrEmpty(_tempString))
        {
            return _tempString;
        }

        NewDictionary.definitionDict.Two_Dictionary().TryGetValue(choiceTxt, out _tempString);
        if (!string.IsNullOrEmpty(_tempString))
        {
            return _tempString;
        }

        NewDictionary.definitionDict.Three_Dictionary().TryGetValue(choiceTxt, out _tempString);
        if (!string.IsNullOrEmpty(_tempString))
        {
            return _tempString;
        }

        NewDictionary.definitionDict.Four_Dictionary().TryGetValue(choiceTxt, out _tempString);
        if (!string.IsNullOrEmpty(_tempString))
        {
            return _tempString;
        }

        NewDictionary.definitionDict.Five_Dictionary().TryGetValue(choiceTxt, out _tempString);
        if (!string.IsNullOrEmpty(_tempString))
        {
            return _tempString;
        }

        return _tempString;
    }


    /// <summary>
    /// name must be the GameObject name of the clicked choice, since it is looked up with
    /// GameObject.Find.
    /// </summary>
    public void IstheAnsCorrect(string name)
    {
        if (hasTriviaSetUp)
        {
            CheckAnswerAndGivePoints(name);
        }
    }

    void CheckAnswerAndGivePoints(string name)
    {
        // Color that marks a wrong pick; later clicks compare the choice color with it to spot a
        // choice already marked wrong.
        Color _red =  new Color32(255, 0, 127, 255);
        Text _meaning = meaning.GetComponent<Text>();
        Text _question = question.GetComponent<Text>();
        Text _controlTxt = GameObject.Find(name).GetComponentInChildren<Text>();
        Text _incorrectTxt = incorrect.GetComponent<Text>();
        Text _scoresum = scoresum.GetComponent<Text>();
        // All progress is reread from PlayerPrefs on each click, so values stored by earlier
        // clicks are current.
        _fillamntwhite = PlayerPrefs.GetFloat("StarM");
        _fillamntyellow = PlayerPrefs.GetFloat("fillamntyellowM");
        _fillamntpurple = PlayerPrefs.GetFloat("fillamntpurpleM");

        _score = PlayerPrefs.GetInt("ScoreM");
        _winstreak = PlayerPrefs.GetInt("WinstreakM");
        _whitestarsEarned = PlayerPrefs.GetInt("WhiteStarsEarnedM");
        _yellowstarsEarned = PlayerPrefs.GetInt("YellowStarsEarnedM");
        _purplestarsearned = PlayerPrefs.GetInt("PurpleStarsEarnedM");
        _nostar = PlayerPrefs.GetInt("nostarM");
        yellowStarfill = fivestaryellow.GetComponent<Image>();
        purpleStarfill = fivestarpurple.GetComponent<Image>();
        Text _scoreTick = scoretick.GetComponent<Text>();

        // Same streak thresholds as SetUpStarSystem, applied before scoring.
        if (_winstreak >= 5 && _winstreak < 25)
        {
            fivestaryellow.SetActive(true);
            fivestarpurple.SetActive(false);
        }
        else if (_winstreak >= 25)
        {
            fivestaryellow.SetActive(true);
            fivestarpurple.SetActive(true);
        }
        else
        {
            fivestaryellow.SetActive(false);
            fivestarpurple.SetActive(false);
        }

        // Correctness is tested by looking up the clicked term's paired text and comparing it with
        // the displayed question, so any choice whose paired text equals the question text counts
        // as correct.
        string _showAns = LookForQuestionAsked(_controlTxt.text.ToLower());
        // Blue marks a choice already scored correct, so a second click on it falls through to the
        // last branch.
        if (_showAns.Equals(_question.text) && _controlTxt.color!= Color.blue)
        {
            _score += fullscore;
            PlayerPrefs.SetInt("ScoreM", _score);
            _scoreTick.text = "+" + fullscore.ToString();
            _scoreTick.color = Color.blue;

            _incorrectTxt.text = "Correct! Nice job!";
            _controlTxt.color = Color.blue;
            _incorrectTxt.color = Color.blue;
            _scoresum.text = _score.ToString();
            _meaning.text = string.Empty;
            tickmark.SetActive(true);


            //star
            if (fullscore == 40)
            {
                //full power
                _fillamntwhite += 0.2f;
                // Reached only when the first pick is correct; the term is stored once in
                // lowercase, so MakeTrivia skips it until every term is cleared.
                if (!CourseCompletion.savClearedWords.Contains(_controlTxt.text.ToLower()))
                {
                    CourseCompletion.savClearedWords.Add(_controlTxt.text.ToLower());
                }
                // Writes the cleared list to disk at once, through a PlayerData built from
                // CourseCompletion.
                Savemanager.SavePlayer();
                if (_fillamntwhite > 1)
                {
                    _fillamntwhite = 1;
                    //whitestar star filled
                }
                // Counts every first-try correct answer, even when the white fill is already
                // capped at 1.
                PlayerPrefs.SetInt("WhiteStarsEarnedM", _whitestarsEarned+1);
                whiteStarfill.fillAmount = _fillamntwhite;
                PlayerPrefs.SetFloat("StarM", _fillamntwhite);

                //winstreak
                _winstreak++;
                PlayerPrefs.SetInt("WinstreakM", _winstreak);
                // Every fifth consecutive first-try answer empties white and adds 0.2 to yellow;
                // e.g. a streak of 10 takes yellow from 0.2 to 0.4.
                if (_winstreak > 4 && _winstreak % 5 == 0)
                {
                    _fillamntwhite = 0f;
                    PlayerPrefs.SetFloat("StarM", _fillamntwhite);
                    winstreakanim.GetComponent<Animator>().SetBool("isStreak", true);
                    winstreakanim.GetComponentInChildren<Text>().text = "5 out of 5! \n Way to go!";
                    _fillamntyellow += 0.2f;
                    PlayerPrefs.SetFloat("fillamntyellowM", _fillamntyellow);
                    PlayerPrefs.SetInt("YellowStarsEarnedM", _yellowstarsEarned+1);
                    yellowStarfill.fillAmount = _fillamntyellow;
                    fivestaryellow.SetActive(true);
                }
                // At multiples of 25 both blocks run: the one above stores yellow plus 0.2, then
                // this one stores yellow 0, adds 0.2 to purple and saves the purple count to disk.
                if (_winstreak > 24 && _winstreak % 25 == 0)
                {
                    _fillamntyellow = 0f;
                    PlayerPrefs.SetFloat("fillamntyellowM", _fillamntyellow);
                    _fillamntpurple += 0.2f;
                    PlayerPrefs.SetFloat("fillamntpurpleM", _fillamntpurple);
                    fivestarpurple.SetActive(true);
                    PlayerPrefs.SetInt("PurpleStarsEarnedM", _purplestarsearned + 1);
                    CourseCompletion.savPurpleStars++;
                    Savemanager.SavePlayer();
                }
            }
            // Zero makes any later wrong pick on this question fall to the no-penalty case.
            fullscore = 0;

        }
        else if (!_showAns.Equals(_question.text) && _controlTxt.color != _red)
        {

            // Every wrong pick is counted, including ones after the question was answered.
            _nostar++;
            PlayerPrefs.SetInt("nostarM", _nostar);

            // Star fills are wiped only if no correct answer has been given for this question yet;
            // tickmark is shown by the correct branch and hidden by ResetTrivia.
            if (tickmark.activeSelf == false)
            {
                _fillamntwhite = 0f;
                _fillamntyellow = 0f;
                _fillamntpurple = 0f;
                //fillamount set
                yellowStarfill.fillAmount = _fillamntyellow;
                purpleStarfill.fillAmount = _fillamntpurple;
                whiteStarfill.fillAmount = _fillamntwhite;
                PlayerPrefs.SetFloat("StarM", _fillamntwhite);
                PlayerPrefs.SetFloat("fillamntyellowM", _fillamntyellow);
                PlayerPrefs.SetFloat("fillamntpurpleM", _fillamntpurple);
                //active false
                fivestaryellow.SetActive(false);
                fivestarpurple.SetActive(false);
            }


            //score penalty
            if (fullscore == 40)
            {
                // Penalty grows with each miss, first -15, then -25, then -35, later misses free,
                // and each penalised miss resets the stored streak; e.g. two misses then a correct
                // pick give -15 - 25 + 20 = -20.
                _score -= 15;
                PlayerPrefs.SetInt("WinstreakM", 0);
                _incorrectTxt.text = "-15! Incorrect! Please try again!";

            }
            else if (fullscore == 30)
            {
                _score -= 25;
                PlayerPrefs.SetInt("WinstreakM", 0);
                _incorrectTxt.text = "-25! Incorrect! Please try again!";


            }
            else if (fullscore == 20)
            {
                _score -= 35;
                PlayerPrefs.SetInt("WinstreakM", 0);
                _incorrectTxt.text = "-35! Incorrect! Please try again!";

            }
            else
            {
                _incorrectTxt.text = string.Empty;
            }
            // Moves fullscore to the next case: 40 to 30 to 20, then 10 and below, which fall to
            // the else above.
            fullscore -= 10;
            PlayerPrefs.SetInt("ScoreM", _score);
            _scoresum.text = _score.ToString();
            // Marking the choice _red makes a second click on it skip this branch.
            _controlTxt.color = _red;
            _scoreTick.text = string.Empty;
            _incorrectTxt.color = _red;
            // Shows the clicked term with its text from the definition dictionaries.
            _meaning.text = _controlTxt.text + ": " + GetFullDef(_controlTxt.text.ToLower());
        }
        else
        {
            // A repeat click on an already-marked choice changes no score and only shows the term
            // with its paired text.
            _incorrectTxt.text = string.Empty;
            _meaning.text = _controlTxt.text + ": " + _showAns;
        }
        if (_winstreak % 5 == 0)
        {
            _fillamntwhite = 0f;
        }
    }

    public void LoadScene(string sceneName)
    {
        StartCoroutine(LoadAsynchronously(sceneName));

    }

    IEnumerator LoadAsynchronously(string sceneName)
    {
        AsyncOperation operation = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(sceneName);

        // Yields once per frame until the load finishes; the scene switch itself is done by the
        // SceneManager.
        while (!operation.isDone)
        {
            yield return null;

        }
    }

    /// <summary>
    /// Returns an empty string for null or empty input; otherwise raises only the first character,
    /// e.g. "sea lion" becomes "Sea lion".
    /// </summary>
    public static string FirstletterUpperCase(string s)
    {
        if (string.IsNullOrEmpty(s))
        {
            return string.Empty;
        }

        char[] a = s.ToCharArray();
        a[0] = char.ToUpper(a[0]);
        return new string(a);
    }

}

//save data

public static class Savemanager
{
    /// <summary>
    /// Set on the formatter when reading save files: BindToType returns a type only when the
    /// stream's type name equals the FullName of PlayerData, WordDictData or List&lt;string&gt;,
    /// ignoring the assembly name, and throws SerializationException for any other, which aborts
    /// Deserialize.
    /// </summary>
    sealed class SaveDataBinder : SerializationBinder
    {
        static readonly System.Type[] allowedTypes = { typeof(PlayerData), typeof(WordDictData), typeof(List<string>) };

        public override System.Type BindToType(string assemblyName, string typeName)
        {
            foreach (System.Type t in allowedTypes)
            {
                if (t.FullName == typeName) return t;
            }
            throw new SerializationException("Unexpected type in save file: " + typeName);
        }
    }

    /// <summary>
    /// Writes saveg.md in the persistent data folder with a PlayerData holding CourseCompletion's
    /// values at the time of the call.
    /// </summary>
    public static void SavePlayer()
    {
        BinaryFormatter Formatter = new BinaryFormatter();

        PlayerData data = new PlayerData();

        // FileMode.Create truncates an existing file, so each save replaces the previous one.
        FileStream file = new FileStream(Application.persistentDataPath + "/saveg.md", FileMode.Create);
        Formatter.Serialize(file, data);

        file.Close();
    }

    /// <summary>
    /// Returns null when no save exists; the as cast also yields null if the file holds another
    /// object type, and errors from Deserialize reach the caller after the file is closed.
    /// </summary>
    public static PlayerData LoadPlayer()
    {
        if (File.Exists(Application.persistentDataPath + "/saveg.md"))
        {
            BinaryFormatter Formatter = new BinaryFormatter();
            Formatter.Binder = new SaveDataBinder();
            FileStream file = new FileStream(Application.persistentDataPath + "/saveg.md", FileMode.Open);
            PlayerData data;
            try
            {
                data = Formatter.Deserialize(file) as PlayerData;
            }
            finally
            {
                // Closed even when the file fails to load, so it is not left open.
                file.Close();
            }
            Debug.Log("local file loaded");
            return data;
        }

        Debug.Log("no file");
        return null;

    }

    /// <summary>
    /// Same pattern as LoadPlayer for wordArcade.sd, returning null when the file is absent.
    /// </summary>
    public static WordDictData LoadWordList()
    {
        if (File.Exists(Application.persistentDataPath + "/wordArcade.sd"))
        {
            BinaryFormatter Formatter = new BinaryFormatter();
            Formatter.Binder = new SaveDataBinder();
            FileStream file = new FileStream(Application.persistentDataPath + "/wordArcade.sd", FileMode.Open);
            WordDictData data;
            try
            {
                data = Formatter.Deserialize(file) as WordDictData;
            }
            finally
            {
                file.Close();
            }

            return data;
        }
        return null;
    }
}

[System.Serializable]
public class WordDictData
{
    /// <summary>
    /// Left null by the empty constructor until assigned.
    /// </summary>
    public List<string> solvedPuzzle;
    public WordDictData()
    {

    }
}

[System.Serializable]
public class PlayerData
{
    /// <summary>
    /// Filled from CourseCompletion by the constructor, so constructing a PlayerData captures the
    /// current progress; BinaryFormatter needs the Serializable attribute to write it.
    /// </summary>
    public List<string> clearedWords;
    public int purpleStars;

    public PlayerData()
    {
        clearedWords = CourseCompletion.savClearedWords;
        purpleStars = CourseCompletion.savPurpleStars;

    }
}
