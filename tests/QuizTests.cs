/*
 * Opens the quiz scene and answers by tapping choices, finding the right one by matching a
 * choice's clue to the question. It checks the score, verdict, meaning and star fills, the
 * PlayerPrefs counters saved with them, and how saved cleared terms set the completion bar and the
 * question asked.
 */
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class QuizTests : GameTest
{
    [Fact]
    public void TheQuestionIsTheClueOfOneOfFourDifferentChoices()
    {
        OpenQuiz();
        string[] terms = Choices.Select(c => TextOf(c).ToLower()).ToArray();
        Assert.Equal(4, terms.Distinct().Count());
        Assert.Contains(TextOf("Question"), terms.Select(Clue));
    }

    [Fact]
    public void ARightFirstAnswerScoresFortyFillsAFifthOfTheWhiteStarAndIsSavedAsCleared()
    {
        OpenQuiz();
        string right = RightChoice();
        Program.Tap("IstheAnsCorrect " + right);

        Assert.Equal("40", TextOf("Score"));
        Assert.Equal("Correct! Nice job!", TextOf("Verdict"));
        // 0.2 is a fifth of the white star.
        Assert.Equal(0.2f, Fill("WhiteStar"), 3);
        Assert.Equal(1, PlayerPrefs.GetInt("WhiteStarsEarnedM"));
        Assert.Equal(new[] { TextOf(right).ToLower() }, Savemanager.LoadPlayer().clearedWords);
    }

    [Fact]
    public void WrongPicksCostMoreEachTimeOnceAPickAndResetTheStreakAndStars()
    {
        // These values are stored first so that the first wrong pick's reset to 0 shows.
        PlayerPrefs.SetInt("WinstreakM", 3);
        PlayerPrefs.SetFloat("StarM", 0.6f);
        OpenQuiz();
        string[] wrong = Choices.Where(c => c != RightChoice()).ToArray();

        Program.Tap("IstheAnsCorrect " + wrong[0]);
        Assert.Equal("-15! Incorrect! Please try again!", TextOf("Verdict"));
        Assert.Equal(TextOf(wrong[0]) + ": " + Definition(TextOf(wrong[0])), TextOf("Meaning"));
        Assert.Equal(0, PlayerPrefs.GetInt("WinstreakM"));
        Assert.Equal(0f, Fill("WhiteStar"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("StarM"));

        // Repeating the same wrong pick costs nothing, leaving -15; each new wrong pick costs 10
        // more than the last: -15, then -25 to reach -40, then -35 to reach -75.
        Program.Tap("IstheAnsCorrect " + wrong[0]);
        Assert.Equal("-15", TextOf("Score"));
        Program.Tap("IstheAnsCorrect " + wrong[1]);
        Assert.Equal("-40", TextOf("Score"));
        Program.Tap("IstheAnsCorrect " + wrong[2]);
        Assert.Equal("-75", TextOf("Score"));
        // Three distinct wrong picks leave nostarM at 3.
        Assert.Equal(3, PlayerPrefs.GetInt("nostarM"));
    }

    [Fact]
    public void FiveRightAnswersInARowAddAFifthOfYellowAndTwentyFiveAFifthOfPurple()
    {
        OpenQuiz();
        // After 5 right answers in a row yellow fills 0.2, and after 25 purple does; SetupTrivia
        // asks the next question.
        for (int streak = 1; streak <= 25; streak++)
        {
            Program.Tap("IstheAnsCorrect " + RightChoice());
            if (streak == 5)
            {
                Assert.True(Named("YellowStar").activeSelf);
                Assert.Equal(0.2f, Fill("YellowStar"), 3);
            }
            Program.Tap("SetupTrivia");
        }
        Assert.True(Named("PurpleStar").activeSelf);
        Assert.Equal(0.2f, Fill("PurpleStar"), 3);
        Assert.Equal(1, PlayerPrefs.GetInt("PurpleStarsEarnedM"));
    }

    [Fact]
    public void SavedClearedTermsShowAsCompletionAndAreNotAskedAgainUntilAllAreCleared()
    {
        // All terms but one are saved as cleared: 40 of 41 gives 97.56%, and the one uncleared
        // term must be the one asked.
        CourseCompletion.savClearedWords = Terms().Where(t => t != "cell wall").ToList();
        Savemanager.SavePlayer();
        OpenQuiz();
        Assert.Equal("97.56% Completed", TextOf("CourseFill"));
        Assert.Equal(40f / 41, Fill("CourseFill"), 3);
        Assert.Equal(Clue("cell wall"), TextOf("Question"));

        Program.Tap("IstheAnsCorrect " + RightChoice());
        // A ten-second limit on another thread makes the test fail rather than block if no
        // question can be set up.
        Assert.True(Task.Run(() => Program.Tap("SetupTrivia")).Wait(10000), "no new question once every term is cleared");
        Program.Tap("IstheAnsCorrect " + RightChoice());
        Assert.Equal(Terms().Count(), Savemanager.LoadPlayer().clearedWords.Count);
    }
}
