/*
 * Builds the Dictionary and Quiz scenes by hand, as actions that PlayerLoop.LoadScene runs by name
 * once Register has stored them. LoadScene sets its building flag around each action, so the
 * components added here get no Awake or OnEnable until every field below is assigned. That is why
 * fields can safely be set after AddComponent. The helpers create each object, parent it, set it
 * active or not, and attach the components whose state Program.PrintChanges reports: Text, Image
 * fill and Animator parameters.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's two scenes, built from the scripts as the editor's scenes would hold them: only the
/// objects that the scripts' fields and calls reach, named plainly, with their inspector fields set.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // This must run before PlayerLoop.LoadScene, which indexes this dictionary by name, so an
        // unregistered name throws. Assigning by key also makes a second Register call harmless.
        PlayerLoop.scenes["Dictionary"] = Dictionary;
        PlayerLoop.scenes["Quiz"] = Quiz;
    }

    static void Dictionary()
    {
        // Object here is the local helper below, not UnityEngine.Object.
        InputField search = Object("SearchField").AddComponent<InputField>();
        GameObject related = Object("RelatedTerms");

        GameObject dictionary = Object("Dictionary");
        dictionary.AddComponent<NewDictionary>();
        OnSubmit onSubmit = dictionary.AddComponent<OnSubmit>();
        onSubmit.searchTerm = search;
        onSubmit.srchresult = TextObject("Result");
        onSubmit.relatedterms = related;
        onSubmit.didumean1 = TextObject("RelatedHeading", related);
        // The three related texts and the heading are children of RelatedTerms, so hiding that one
        // object hides them all through activeInHierarchy.
        onSubmit.diduMeanObjs = new[] { TextObject("Related1", related), TextObject("Related2", related), TextObject("Related3", related) };
        // The suggestions start inactive, at the root, so they print nothing until they are shown.
        onSubmit.relatimeRealted = new[] { TextObject("Suggestion1", null, false), TextObject("Suggestion2", null, false), TextObject("Suggestion3", null, false) };
        onSubmit.loading = Labelled("Loading", null, false);
        DefinitionController definitions = dictionary.AddComponent<DefinitionController>();
        definitions.inputF = search;
        definitions.termOfTheDayTerm = TextObject("TermOfTheDay").GetComponent<Text>();
        definitions.termOfTheDayDef = TextObject("TermOfTheDayDefinition").GetComponent<Text>();
        // misc keeps its input field private, so it is set by reflection.
        SetField(dictionary.AddComponent<misc>(), "input", search);

        ButtonControls buttons = Object("Buttons").AddComponent<ButtonControls>();
        buttons.menu = Animated("Menu");
        buttons.yourstats = Animated("Stats");
        buttons.options = Animated("Options");
        // The reset notice sits under Options and the star counts under Stats, so each is visible
        // only while its panel object is active.
        buttons.resetstats = Labelled("ResetNotice", buttons.options);
        buttons.whitestarsearned = Labelled("WhiteStars", buttons.yourstats);
        buttons.yellowstarsearned = Labelled("YellowStars", buttons.yourstats);
        buttons.purplestarsearned = Labelled("PurpleStars", buttons.yourstats);
        buttons.nostar = Labelled("NoStars", buttons.yourstats);

        Object("MoreApps").AddComponent<MoreApps>();
        Object("Ads").AddComponent<AdsController>();
        Object("Quality").AddComponent<qualitySettings>();
        Object("Log").AddComponent<MyLog1>();
        // Both scenes create a LoadingCanvas; the last test expects just one to remain after a
        // round trip between the scenes.
        Object("LoadingCanvas").AddComponent<DontDestroyAttached>();
    }

    static void Quiz()
    {
        GameObject trivia = Object("Trivia");
        trivia.AddComponent<a_dictionary>();
        trivia.AddComponent<NewDictionary>();

        GameObject courseFill = Labelled("CourseFill");
        // The Image supplies the fill value that PrintChanges prints, next to the child
        // CourseFillLabel text.
        courseFill.AddComponent<Image>();
        Object("Course").AddComponent<CourseCompletion>().coursefill = courseFill;

        QuizController quiz = Object("Quiz").AddComponent<QuizController>();
        quiz.loadingTrivia = Object("LoadingTrivia", null, false);
        quiz.loading = Labelled("Loading", null, false);
        quiz.question = TextObject("Question");
        quiz.mchoicecontainer = Object("Choices");
        quiz.mChoiceborder = Object("ChoiceBorder", quiz.mchoicecontainer);
        quiz.choice1 = Choice("Choice1", quiz.mchoicecontainer);
        quiz.choice2 = Choice("Choice2", quiz.mchoicecontainer);
        quiz.choice3 = Choice("Choice3", quiz.mchoicecontainer);
        quiz.choice4 = Choice("Choice4", quiz.mchoicecontainer);
        quiz.tickmark = Object("TickMark");
        quiz.incorrect = TextObject("Verdict");
        quiz.meaning = TextObject("Meaning");
        quiz.scoretick = TextObject("ScoreTick");
        quiz.scoresum = TextObject("Score");
        quiz.menu = Object("Menu");
        quiz.decoymenuback = Object("DecoyMenuBack");
        quiz.winstreakanim = Labelled("WinStreak");
        // The Animator on WinStreak lets the parameters set on it show up in the printed changes.
        quiz.winstreakanim.AddComponent<Animator>();
        quiz.fivestarwhite = Star("WhiteStar");
        quiz.fivestaryellow = Star("YellowStar");
        quiz.fivestarpurple = Star("PurpleStar");

        Object("LoadingCanvas").AddComponent<DontDestroyAttached>();
    }

    /// <summary>
    /// SetParent comes before SetActive, so the new object's activeInHierarchy already reflects its
    /// parent. SetActive(true) does nothing on a new object, because activeSelf starts true, and
    /// SetActive(false) calls Sync, which returns at once while the scene is building.
    /// </summary>
    static GameObject Object(string name, GameObject parent = null, bool active = true)
    {
        GameObject o = new GameObject(name);
        if (parent != null) o.transform.SetParent(parent.transform);
        o.SetActive(active);
        return o;
    }

    static GameObject TextObject(string name, GameObject parent = null, bool active = true)
    {
        GameObject o = Object(name, parent, active);
        o.AddComponent<Text>();
        return o;
    }

    /// <summary>An object whose label is a child Text named after it.</summary>
    static GameObject Labelled(string name, GameObject parent = null, bool active = true)
    {
        GameObject o = Object(name, parent, active);
        TextObject(name + "Label", o);
        return o;
    }

    static GameObject Animated(string name)
    {
        GameObject o = Object(name);
        o.AddComponent<Animator>();
        return o;
    }

    static GameObject Choice(string name, GameObject parent)
    {
        // A choice's text lives in its child label, for example Choice1Label, not on the toggle
        // object itself.
        GameObject o = Labelled(name, parent);
        o.AddComponent<Toggle>();
        return o;
    }

    static GameObject Star(string name)
    {
        GameObject o = Object(name);
        o.AddComponent<Image>();
        return o;
    }

    /// <summary>Sets a private [SerializeField] field, as the inspector does.</summary>
    static void SetField(object component, string field, object value)
    {
        // GetField returns null when the type declares no private instance field of that name, and
        // SetValue then throws a NullReferenceException. Private fields of base classes are not
        // found either.
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
    }
}
