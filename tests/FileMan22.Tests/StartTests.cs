/*
 * Checks the program's start: finding the game at the default path, writing the config and listing
 * the tracks, going on after a missing skin, asking for a game folder elsewhere, and ending when
 * that choice is cancelled. The last case drives a separate process through its windows with
 * xdotool.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;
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
            // The total is the sum of both lists: 2 installed plus 1 held gives 3.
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
        public void MissingSkinIsReportedAndTheStartGoesOn()
        {
            MakeGame(DefaultGame, new[] { "a.pak" });
            File.Delete(@"c:\MVATM\skins\skin.jpg");
            Form1 form = Start();
            Assert.Equal(new[] { "Place skin.jpg in c:\\MVATM\\skins folder" }, Messages.ToArray());
            Assert.Equal(new[] { "a.pak" }, Items(form, "listBox1"));
        }

        [Fact]
        public void GameElsewhereIsAskedForAndItsTracksAreListed()
        {
            string game = Path.Combine(Dir, "game");
            MakeGame(game, new[] { "a.pak" }, "h.pak");
            Form1 form = Start(game);

            // With no game at the default path, the program first says so and then opens the
            // folder dialog, which Start answers with the given folder.
            Assert.Equal("Please get your MVA directory", Messages[0]);
            Assert.Equal(game, ConfigLine(1));
            Assert.Equal(new[] { "a.pak" }, Items(form, "listBox1"));
            Assert.Equal(new[] { "h.pak" }, Items(form, "listBox2"));
        }

        [Fact]
        public void CancellingTheFolderChoiceEndsTheProgramAndSavesNothing()
        {
            // The program ends its own process here, so it runs as a user starts it.
            string exe = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "FileMan22.exe");
            // The process inherits the test's current directory, the temp folder, so it finds no
            // default game and asks for one.
            Process app = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false });
            try
            {
                // OK closes the message that asks for the game folder, and Cancel then dismisses
                // the folder dialog.
                Assert.True(ClickWhenShown("OK"));
                Assert.True(ClickWhenShown("Cancel"));
                Assert.True(app.WaitForExit(20000));
                Assert.False(File.Exists(Config));
            }
            finally
            {
                if (!app.HasExited)
                    app.Kill();
            }
        }

        /// <summary>Clicks the first shown window (a button) whose caption is the one given.</summary>
        private static bool ClickWhenShown(string caption)
        {
            // Up to 100 tries, 200 ms apart, give a window about 20 seconds to appear.
            for (int i = 0; i < 100; i++)
            {
                // xdotool prints one window id per line. With no match the output is empty, and
                // Split gives a single empty string, so found[0] is empty. The anchors make the
                // caption match whole.
                string[] found = Xdotool("search --onlyvisible --name ^" + caption + "$").Split('\n');
                if (found[0] != "")
                {
                    Xdotool("mousemove --window " + found[0] + " 5 5 click 1");
                    return true;
                }
                Thread.Sleep(200);
            }
            return false;
        }

        private static string Xdotool(string args)
        {
            ProcessStartInfo info = new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                // Output is read to its end before waiting, since waiting first could block once
                // the pipe fills.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }
    }
}
