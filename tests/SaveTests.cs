/*
 * Saves progress through the static CourseCompletion fields, loads it back, and checks that a save
 * file holding another serialized type makes loading throw.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
    [Fact]
    public void ProgressIsSavedAndLoadedBackAndAFileOfAnotherTypeIsRefused()
    {
        CourseCompletion.savClearedWords = new List<string> { "cell wall", "stem cell" };
        CourseCompletion.savPurpleStars = 2;
        Savemanager.SavePlayer();

        PlayerData loaded = Savemanager.LoadPlayer();
        Assert.Equal(new[] { "cell wall", "stem cell" }, loaded.clearedWords);
        Assert.Equal(2, loaded.purpleStars);

        // The save file saveg.md lives in the per-test data folder; once it is replaced with a
        // dictionary, loading refuses it.
        using (FileStream file = File.Create(Path.Combine(Application.persistentDataPath, "saveg.md")))
            new BinaryFormatter().Serialize(file, new Dictionary<string, string>());
        Assert.Throws<SerializationException>(() => Savemanager.LoadPlayer());
    }
}
