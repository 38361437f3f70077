using System.IO;
using System.Windows.Forms;
using Xunit;

namespace FileMan22.Tests
{
    public class StartTests : Harness
    {
        [Fact]
        public void GameAtDefaultPathWritesConfigShowsListsAndReadsConfigBackNextTime()
        {
            MakeGame(DefaultGame, new[] { "a.pak", "b.pak" }, "c.pak");
            Form1 form = Start();

            Assert.Equal(17, File.ReadAllLines(Config).Length);
            Assert.Equal(DefaultGame, ConfigLine(1));
            Assert.Equal(new[] { "a.pak", "b.pak" }, Items(form, "listBox1"));
            Assert.Equal(new[] { "c.pak" }, Items(form, "listBox2"));
            Assert.Equal("2 Installed Tracks", Get<Label>(form, "fnumLBL").Text);
            Assert.Equal("1 Uninstalled Tracks", Get<Label>(form, "unlbl").Text);
            Assert.Equal("3 Total Tracks", Get<Label>(form, "totlbl").Text);
            Assert.Empty(Messages);

            string[] lines = File.ReadAllLines(Config);
            lines[7] = "saved.test";
            File.WriteAllLines(Config, lines);
            Form1 again = Start();
            Assert.Equal("saved.test", Get<TextBox>(again, "urlBox").Text);
            Assert.Equal(new[] { "a.pak", "b.pak" }, Items(again, "listBox1"));
        }

        [Fact]
        public void GameElsewhereIsAskedForAndItsTracksAreListed()
        {
            string game = Path.Combine(Dir, "game");
            MakeGame(game, new[] { "a.pak" }, "h.pak");
            Form1 form = Start(game);

            Assert.Equal("Please get your MVA directory", Messages[0]);
            Assert.Equal(game, ConfigLine(1));
            Assert.Equal(new[] { "a.pak" }, Items(form, "listBox1"));
            Assert.Equal(new[] { "h.pak" }, Items(form, "listBox2"));
        }
    }
}
