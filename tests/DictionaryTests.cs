/*
 * Drives the game only through Program.Start and Program.Tap, exactly as lines of console input
 * would, and then reads the scene's texts and the search field. Tap runs frames until no coroutine
 * waits, so each assertion sees settled state. Each test begins from a freshly loaded scene,
 * either Dictionary or, through OpenQuiz, Quiz.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DictionaryTests : GameTest
{
    /// <summary>
    /// The field's text is read directly, because each submit is expected to empty it.
    /// </summary>
    static string SearchText { get { return Named("SearchField").GetComponent<InputField>().text; } }

    [Fact]
    public void SubmittingATermShowsItsDefinitionOrSaysItIsNotFound()
    {
        Program.Start();
        // The trailing space and the mixed case still yield "CELL WALL", so the lookup must trim
        // the term and ignore case, and the result shows the term in upper case.
        Program.Tap("type Cell Wall ");
        Program.Tap("InputSubmitCallBack");
        Assert.Equal("CELL WALL: " + Definition("cell wall"), TextOf("Result"));
        Assert.Equal("", SearchText);

        Program.Tap("type zzz");
        Program.Tap("InputSubmitCallBack");
        Assert.Equal("The term 'zzz' not found in the database", TextOf("Result"));
        Assert.Equal("", SearchText);

        // Submitting an empty field leaves the previous result in place.
        Program.Tap("InputSubmitCallBack");
        Assert.Equal("The term 'zzz' not found in the database", TextOf("Result"));
    }

    [Fact]
    public void TypingSuggestsTermsOfTheDictionaryOfItsFirstLetterAndChoosingOneLooksItUp()
    {
        Program.Start();
        Program.Tap("type sk");
        Assert.Equal("skeletal system", TextOf("Suggestion1"));
        // Only one dictionary term starts with "sk", so the other two suggestion objects stay
        // hidden.
        Assert.False(Named("Suggestion2").activeSelf || Named("Suggestion3").activeSelf);

        // The argument names an object, so Press passes the GameObject named Suggestion1 to the
        // handler if it takes one, and the plain string otherwise.
        Program.Tap("OnRealTimeRelatedTermClick Suggestion1");
        Program.Tap("type ce");
        Assert.Equal(new[] { "cell wall", "cell membrane" }, new[] { TextOf("Suggestion1"), TextOf("Suggestion2") });

        Program.Tap("OnRealTimeRelatedTermClick Suggestion2");
        Assert.Equal("CELL MEMBRANE: " + Definition("cell membrane"), TextOf("Result"));
        Assert.False(Named("Suggestion1").activeSelf || Named("Suggestion2").activeSelf);
    }

    [Fact]
    public void RelatedTermsShareAWordWithTheLastLookupAndLookThemselvesUp()
    {
        Program.Start();
        Program.Tap("type immune system");
        Program.Tap("InputSubmitCallBack");
        Program.Tap("type nerve cell");
        Program.Tap("InputSubmitCallBack");

        string related = TextOf("Related1");
        Assert.Equal("Related terms..", TextOf("RelatedHeading"));
        Assert.NotEqual("NERVE CELL", related);
        // The related term must share at least one word with "nerve cell". The second argument is
        // printed when the check fails.
        Assert.True(related.ToLower().Split(' ').Intersect(new[] { "nerve", "cell" }).Any(), related);

        Program.Tap("Getdef Related1");
        Assert.Equal(related + ": " + Definition(related), TextOf("Result"));

        Program.Tap("type ecosystem");
        Program.Tap("InputSubmitCallBack");
        // No related term is expected for "ecosystem", so all three texts are emptied.
        Assert.Equal(new[] { "", "", "" }, new[] { TextOf("Related1"), TextOf("Related2"), TextOf("Related3") });
    }

    [Fact]
    public void TheTermOfTheDayIsADictionaryTermWithItsDefinition()
    {
        Program.Start();
        Assert.Equal(Definition(TextOf("TermOfTheDay")), TextOf("TermOfTheDayDefinition"));
    }

    [Fact]
    public void GetInputClearsTheSearchField()
    {
        Program.Start();
        Program.Tap("type cell");
        Program.Tap("GetInput cell");
        Assert.Equal("", SearchText);
    }

    [Fact]
    public void LoadSceneOpensTheOtherSceneAndKeepsOneLoadingCanvas()
    {
        OpenQuiz();
        Assert.NotNull(GameObject.Find("Question"));
        Assert.Null(GameObject.Find("SearchField"));

        Program.Tap("LoadScene Dictionary");
        Assert.NotNull(GameObject.Find("SearchField"));
        Assert.Null(GameObject.Find("Question"));
        // Assert.Single checks that the round trip leaves exactly one LoadingCanvas.
        Assert.Single(PlayerLoop.Objects, o => o.name == "LoadingCanvas");
    }
}
