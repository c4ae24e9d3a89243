using System.IO;
using QueuingManager.common;
using TTSService.common;
using Xunit;

namespace LEDService.Tests
{
    public class SharedPiecesTests
    {
        [Fact]
        public void FileUnitAppendsAndReadsText()
        {
            using (Hall hall = new Hall())
            {
                // The logs folder does not exist yet, so appendWrite has to create it; the folder
                // path ends with a separator.
                string folder = Path.Combine(hall.Folder, "logs") + Path.DirectorySeparatorChar;
                FileUnit.appendWrite(folder, "a.txt", "one");
                FileUnit.appendWrite(folder, "a.txt", "two");
                // Appends add no separator, so "one" then "two" read back as "onetwo", and a
                // missing file reads as "".
                Assert.Equal("onetwo", FileUnit.readerFile(folder, "a.txt"));
                Assert.Equal("", FileUnit.readerFile(folder, "missing.txt"));
            }
        }

        [Fact]
        public void LoadFromFileTakesTheServerValuesAndWritesThemBack()
        {
            using (Hall hall = new Hall())
            {
                hall.SaveSettings();
                var settings = Config.loadFromFile();
                // Device 1 is known to the server, so the centre, the areas and the centre's name
                // come from it, and the name also lands in config.xml.
                Assert.Equal("10", settings["servicecenterid"]);
                Assert.Equal("-100,-99", settings["areaids"]);
                Assert.Equal("暂停服务", settings["ledstoptext"]);
                Assert.Contains("<servicecentername>市民服务中心</servicecentername>", File.ReadAllText(hall.ConfigFile));
            }
        }

        [Fact]
        public void LoadFromFileKeepsTheFileValuesForAnUnknownDevice()
        {
            using (Hall hall = new Hall())
            {
                hall.SaveSettings("9");
                var settings = Config.loadFromFile();
                // Device 9 is unknown (the server answers code 0), so the centre stays empty while
                // the values held only in the file are kept.
                Assert.Equal("", settings["servicecenterid"]);
                Assert.Equal("9", settings["deviceid"]);
                Assert.Equal("已签到", settings["ledsuspendtext"]);
            }
        }

        [Fact]
        public void LoadFromFileKeepsTheFileValuesWhenTheServerAnswerLacksAKey()
        {
            using (Hall hall = new Hall())
            {
                hall.SaveSettings();
                // The first load writes the server values into the file. After the device loses
                // those keys, the second load still returns them from the file.
                Config.loadFromFile();
                File.WriteAllText(hall.DataFile, "{\"devices\":[{\"id\":\"1\"}],\"windows\":[]}");
                var settings = Config.loadFromFile();
                Assert.Equal("10", settings["servicecenterid"]);
                Assert.Equal("-100,-99", settings["areaids"]);
            }
        }

        [Fact]
        public void LoadFromFileGivesNullWithoutAFile()
        {
            using (new Hall())
            {
                // The Hall writes no config.xml until SaveSettings is called, so there is nothing
                // to load.
                Assert.Null(Config.loadFromFile());
            }
        }
    }
}
