/*
 * Checks moving tracks between the install folder and the held folder of a default-path game: one
 * at a time by button or by Enter, all at once, and with name clashes. It also covers deletes,
 * previews, the track list file and the game launch. Each test starts with three installed tracks
 * (a, b, c) and two held ones (h, i). It picks items by name, since the lists' order is not set,
 * and reads both the folders and the lists after each move.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FileMan22.Tests
{
    public class TrackTests : Harness
    {
        private readonly string use;
        private readonly string hold = Path.Combine(DefaultGame, "tracks");

        public TrackTests()
        {
            use = MakeGame(DefaultGame, new[] { "a.pak", "b.pak", "c.pak" }, "h.pak", "i.pak");
        }

        private static void Select(Form1 form, string list, string track)
        {
            ListBox box = Get<ListBox>(form, list);
            // IndexOf finds the item by name. Setting SelectedIndex raises the list's selection
            // event, which the preview test relies on.
            box.SelectedIndex = box.Items.IndexOf(track);
        }

        private static void Enter(Form1 form, string handler)
        {
            // A '\r' key press stands for the Enter key, which the list handlers take as a move.
            Call(form, handler, new KeyPressEventArgs('\r'));
        }

        [Fact]
        public void UninstallMovesTheSelectedTrackByButtonAndByEnter()
        {
            Form1 form = Start();
            Select(form, "listBox1", "b.pak");
            Click(form, "moveBTN");
            Assert.True(File.Exists(Path.Combine(hold, "b.pak")));
            Assert.False(File.Exists(Path.Combine(use, "b.pak")));
            Assert.Equal(new[] { "a.pak", "c.pak" }, Items(form, "listBox1"));
            // Held count after the move: h, i and b make 3.
            Assert.Equal("3 Uninstalled Tracks", Get<Label>(form, "unlbl").Text);

            Select(form, "listBox1", "c.pak");
            Enter(form, "listBox1_KeyPress");
            Assert.True(File.Exists(Path.Combine(hold, "c.pak")));
            Assert.Equal(new[] { "a.pak" }, Items(form, "listBox1"));
        }

        [Fact]
        public void InstallMovesTheSelectedHeldTrackByButtonAndByEnter()
        {
            Form1 form = Start();
            Select(form, "listBox2", "h.pak");
            Click(form, "reinstBTN");
            Assert.True(File.Exists(Path.Combine(use, "h.pak")));
            Assert.False(File.Exists(Path.Combine(hold, "h.pak")));
            Assert.Equal(new[] { "i.pak" }, Items(form, "listBox2"));

            Select(form, "listBox2", "i.pak");
            Enter(form, "listBox2_KeyPress");
            Assert.True(File.Exists(Path.Combine(use, "i.pak")));
            Assert.Empty(Items(form, "listBox2"));
            // All five tracks are now installed: a, b and c plus h and i.
            Assert.Equal("5 Installed Tracks", Get<Label>(form, "fnumLBL").Text);
        }

        [Fact]
        public void InstallOverAnInstalledNameSaysSoAndMovesNothing()
        {
            // A held copy shares an installed track's name but has different text, so the file
            // contents show whether either file was moved.
            File.WriteAllText(Path.Combine(hold, "a.pak"), "held a.pak");
            Form1 form = Start();
            Select(form, "listBox2", "a.pak");
            Modal(() => Click(form, "reinstBTN"));

            Assert.Equal(new[] { "File Already Exists" }, Messages.ToArray());
            Assert.Equal("installed a.pak", File.ReadAllText(Path.Combine(use, "a.pak")));
            Assert.Equal("held a.pak", File.ReadAllText(Path.Combine(hold, "a.pak")));
        }

        [Fact]
        public void MoveAllMovesEveryTrackBothWaysAndDisarms()
        {
            Form1 form = Start();
            CheckBox unall = Get<CheckBox>(form, "CBunall");
            Select(form, "listBox1", "a.pak");
            // Checking a move-all box raises a message box, so it runs under Modal. The click that
            // follows moves every track and unchecks the box again.
            Modal(() => unall.Checked = true);
            Click(form, "moveBTN");
            Assert.Empty(Directory.GetFiles(use, "*.pak"));
            // The two held and three installed tracks make 5 in the held folder.
            Assert.Equal(5, Directory.GetFiles(hold, "*.pak").Length);
            Assert.Equal(5, Items(form, "listBox2").Length);
            Assert.False(unall.Checked);

            CheckBox inall = Get<CheckBox>(form, "CBinall");
            Select(form, "listBox2", "a.pak");
            Modal(() => inall.Checked = true);
            Click(form, "reinstBTN");
            Assert.Empty(Directory.GetFiles(hold, "*.pak"));
            Assert.Equal(5, Items(form, "listBox1").Length);
            Assert.False(inall.Checked);
            // Each of the two move-all boxes raised the same warning once.
            Assert.Equal(new[] { "All TRACKS WILL BE MOVED", "All TRACKS WILL BE MOVED" }, Messages.ToArray());
        }

        [Fact]
        public void MoveAllLeavesANameClashInPlaceAndMovesTheRest()
        {
            File.WriteAllText(Path.Combine(hold, "a.pak"), "held a.pak");
            Form1 form = Start();
            Select(form, "listBox1", "b.pak");
            Modal(() => Get<CheckBox>(form, "CBunall").Checked = true);
            // The move clashes on a.pak, which stays installed, while b and c join h, i and the
            // held a.pak.
            Modal(() => Click(form, "moveBTN"));
            Assert.Equal(new[] { "a.pak" }, Items(form, "listBox1"));
            Assert.Equal(new[] { "a.pak", "b.pak", "c.pak", "h.pak", "i.pak" }, Items(form, "listBox2"));

            Select(form, "listBox2", "b.pak");
            Modal(() => Get<CheckBox>(form, "CBinall").Checked = true);
            Modal(() => Click(form, "reinstBTN"));
            Assert.Equal("held a.pak", File.ReadAllText(Path.Combine(hold, "a.pak")));
            Assert.Equal(new[] { "a.pak" }, Items(form, "listBox2"));
            Assert.Equal(5, Items(form, "listBox1").Length);
            // Messages run warning, clash, warning, clash. The clash on the way back is a.pak
            // again, which is still installed under that name.
            Assert.Equal("File Already Exists", Messages[1]);
            Assert.Equal("File Already Exists", Messages[3]);
        }

        [Fact]
        public void DeleteAfterInstallingTheFirstHeldTrackDeletesNothing()
        {
            Form1 form = Start();
            // Index 0 picks whichever held track is listed first. After it is installed, Delete
            // with no new selection leaves the other held file in place.
            Get<ListBox>(form, "listBox2").SelectedIndex = 0;
            Click(form, "reinstBTN");
            Click(form, "button2");
            Assert.Single(Directory.GetFiles(hold, "*.pak"));
        }

        [Fact]
        public void DeleteRemovesTheSelectedHeldTrack()
        {
            Form1 form = Start();
            Select(form, "listBox2", "i.pak");
            Click(form, "button2");
            Assert.False(File.Exists(Path.Combine(hold, "i.pak")));
            Assert.Equal(new[] { "h.pak" }, Items(form, "listBox2"));
            // The total drops from 5 to 4: three installed tracks and h held.
            Assert.Equal("4 Total Tracks", Get<Label>(form, "totlbl").Text);
        }

        [Fact]
        public void PreviewShowsTheTracksJpgFromTheInstallFolder()
        {
            // The preview is the .jpg named after the track in the install folder; a.pak has none,
            // so choosing it clears the image.
            MakeJpg(Path.Combine(use, "b.jpg"), 8);
            Form1 form = Start();
            PictureBox pic = Get<PictureBox>(form, "picBox1");
            Select(form, "listBox1", "b.pak");
            Assert.NotNull(pic.Image);
            Select(form, "listBox1", "a.pak");
            Assert.Null(pic.Image);
        }

        [Fact]
        public void MakeTextFileWritesTheInstalledNames()
        {
            Form1 form = Start();
            Modal(() => Click(form, "pflistBTN"));
            // The file's lines are sorted before comparing, as the listing order is not set.
            Assert.Equal(new[] { "a.pak", "b.pak", "c.pak" }, File.ReadAllLines(@"C:\TrackList.txt").OrderBy(n => n));
            Assert.Equal("TrackList.txt created at c:\\TrackList.txt", Messages[0]);
        }

        [Fact]
        public void MvaButtonStartsTheGameInTheChosenFolder()
        {
            string game = Path.Combine(Dir, "game");
            MakeGame(game, new[] { "a.pak" });
            string exe = Path.Combine(game, "MXvsATV.exe");
            string marker = Path.Combine(game, "started");
            // The game executable is a shell script that only touches a marker file, so the test
            // can see that it ran.
            File.WriteAllText(exe, "#!/bin/sh\ntouch \"" + marker + "\"\n");
            Process.Start("chmod", "+x \"" + exe + "\"").WaitForExit();
            // Removing the default game makes the start ask for a folder, which Start answers with
            // this one.
            Directory.Delete(DefaultGame, true);

            Form1 form = Start(game);
            Get<CheckBox>(form, "CBlau").Checked = true;
            Click(form, "mvaBTN");
            // The script runs in its own process, so the test polls up to 50 times, 100 ms apart,
            // about 5 seconds.
            for (int i = 0; i < 50 && !File.Exists(marker); i++)
                Thread.Sleep(100);
            Assert.True(File.Exists(marker));
        }
    }
}
