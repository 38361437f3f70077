/*
 * Checks that the option controls change the form at once, write their values into fixed config
 * lines, and come back when a new Form1 reads the config. It also covers colours, skin, layout
 * export and import, the home address, reset and the launch buttons. Each test starts from a
 * default-path game and ticks the options box first. Dialogs are answered through Modal, and the
 * message boxes they raise are checked in order through Messages.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AxSHDocVw;
using Xunit;

namespace FileMan22.Tests
{
    public class SettingsTests : Harness
    {
        public SettingsTests()
        {
            // A game at the default path lets Start find it without asking for a folder, so no
            // message box is raised on start.
            MakeGame(DefaultGame, new[] { "a.pak" }, "h.pak");
        }

        private Form1 StartWithOptions()
        {
            Form1 form = Start();
            Get<CheckBox>(form, "CBshoopt").Checked = true;
            return form;
        }

        [Fact]
        public void OptionsAndTransparencyApplySaveAndAreReadBack()
        {
            Form1 form = StartWithOptions();
            Get<CheckBox>(form, "CBshwtots").Checked = false;
            Get<CheckBox>(form, "CBtpic").Checked = false;
            Get<CheckBox>(form, "CBlau").Checked = true;
            Get<CheckBox>(form, "CBclock").Checked = true;
            TrackBar slider = Get<TrackBar>(form, "tb1");
            // Setting Value in code does not raise the TrackBar's Scroll event, so the handler is
            // called by hand to apply and save the transparency.
            slider.Value = 100;
            Call(form, "tb1_Scroll", System.EventArgs.Empty);

            Assert.False(Get<Label>(form, "totlbl").Visible);
            Assert.False(Get<PictureBox>(form, "picBox1").Visible);
            Assert.True(Get<Button>(form, "mvaBTN").Visible);
            Assert.True(Get<Label>(form, "timeLBL").Visible);
            Assert.Equal(100, Get<Button>(form, "moveBTN").BackColor.A);
            Assert.Equal(new[] { "false", "false", "100" }, new[] { ConfigLine(4), ConfigLine(5), ConfigLine(6) });
            Assert.Equal(new[] { "true", "true" }, new[] { ConfigLine(10), ConfigLine(16) });

            // A second Form1 reads the same config file, so every saved value must come back on
            // its controls, and the slider value must come back as the button's alpha.
            Form1 again = Start();
            Assert.False(Get<CheckBox>(again, "CBshwtots").Checked);
            Assert.False(Get<CheckBox>(again, "CBtpic").Checked);
            Assert.True(Get<CheckBox>(again, "CBlau").Checked);
            Assert.True(Get<CheckBox>(again, "CBclock").Checked);
            Assert.Equal(100, Get<TrackBar>(again, "tb1").Value);
            Assert.Equal(100, Get<Button>(again, "moveBTN").BackColor.A);
        }

        [Fact]
        public void ColoursAreAppliedAndSavedAndCancelKeepsThem()
        {
            Form1 form = StartWithOptions();
            ColorDialog dialog = Get<ColorDialog>(form, "cd1");
            ListBox list = Get<ListBox>(form, "listBox1");

            // The colour is set on the shared dialog beforehand, and Modal answers the dialog with
            // OK, so the handler takes this colour.
            dialog.Color = Color.Red;
            Modal(() => Click(form, "Bcolor"));
            Assert.Equal(Color.Red.ToArgb(), Get<Button>(form, "moveBTN").ForeColor.ToArgb());
            // Colours are saved as the decimal of ToArgb, one per config line: 9 for the button
            // text, 12 and 13 for the list's back and fore colours.
            Assert.Equal(Color.Red.ToArgb().ToString(), ConfigLine(9));

            dialog.Color = Color.Navy;
            Modal(() => Click(form, "pancolBTN"));
            Assert.Equal(Color.Navy.ToArgb(), list.BackColor.ToArgb());
            Assert.Equal(Color.Navy.ToArgb().ToString(), ConfigLine(12));

            dialog.Color = Color.Yellow;
            Modal(() => Click(form, "pantBTN"));
            Assert.Equal(Color.Yellow.ToArgb(), list.ForeColor.ToArgb());
            Assert.Equal(Color.Yellow.ToArgb().ToString(), ConfigLine(13));

            File.Delete(Config);
            dialog.Color = Color.Green;
            Modal(() => Click(form, "Bcolor"), false);
            Assert.Equal(Color.Red.ToArgb(), Get<Button>(form, "moveBTN").ForeColor.ToArgb());
            Assert.Equal(Color.Red.ToArgb().ToString(), ConfigLine(9));
        }

        [Fact]
        public void ChangeSkinShowsTheChosenImageAndSavesIt()
        {
            Form1 form = StartWithOptions();
            string skin = Path.Combine(Dir, "mine.jpg");
            MakeJpg(skin, 16);
            Get<OpenFileDialog>(form, "ofd1").FileName = skin;
            Modal(() => Click(form, "nwskinBTN"));

            // The chosen image is 16 pixels wide, unlike the 8-pixel skin the harness makes, so
            // its width shows that the new image was loaded.
            Assert.Equal(16, Get<Panel>(form, "panel2").BackgroundImage.Width);
            Assert.Equal(skin, ConfigLine(14));
        }

        [Fact]
        public void ExportedLayoutIsImportedBackAsTheConfig()
        {
            Form1 form = StartWithOptions();
            string skins = Path.Combine(Dir, "my.skins");
            Directory.CreateDirectory(skins);
            MakeJpg(Path.Combine(skins, "green.jpg"), 8);
            Get<OpenFileDialog>(form, "ofd1").FileName = Path.Combine(skins, "green.jpg");
            Modal(() => Click(form, "nwskinBTN"));
            // Export writes the layout beside the chosen skin, under the same name with a .txt
            // ending, as a line-for-line copy of the config.
            Modal(() => Click(form, "explayBTN"));
            string layout = Path.Combine(skins, "green.txt");
            Assert.Equal(File.ReadAllLines(Config), File.ReadAllLines(layout));
            string exported = File.ReadAllText(Config);

            CheckBox clock = Get<CheckBox>(form, "CBclock");
            // Ticking the clock changes the form after the export; the import must undo this and
            // put back the exported config word for word.
            clock.Checked = true;
            Get<OpenFileDialog>(form, "ofd2").FileName = layout;
            Modal(() => Click(form, "implayBTN"));

            Assert.False(clock.Checked);
            Assert.Equal(exported, File.ReadAllText(Config));
            Assert.Equal("Layout Exported", Messages[0]);
        }

        [Fact]
        public void HomeUrlRefusesAnEmptyBoxSavesAnAddressAndClears()
        {
            Form1 form = StartWithOptions();
            // Ticking this box raises a message box, which becomes Messages[0], so the refusal of
            // the empty box below is the second message.
            Modal(() => Get<CheckBox>(form, "CBsetho").Checked = true);
            Assert.True(Get<GroupBox>(form, "groupBox3").Visible);
            string before = File.ReadAllText(Config);
            TextBox box = Get<TextBox>(form, "hmurlTB");

            Modal(() => Click(form, "button4"));
            Assert.Equal("No URL was specified", Messages[1]);
            Assert.Equal(before, File.ReadAllText(Config));

            box.Text = "http://home.test/start";
            Modal(() => Click(form, "button4"));
            Assert.Equal("http://home.test/start", ConfigLine(11));
            Get<CheckBox>(form, "CBmini").Checked = true;
            Assert.Equal("http://home.test/start", Get<AxWebBrowser>(form, "axWebBrowser1").Text);

            box.Text = "http://other.test/";
            Click(form, "button5");
            Assert.Equal("", box.Text);
        }

        [Fact]
        public void ResetWritesAndReloadsTheDefaultsKeepingTheGameFolder()
        {
            Form1 form = StartWithOptions();
            CheckBox clock = Get<CheckBox>(form, "CBclock");
            clock.Checked = true;
            CheckBox reset = Get<CheckBox>(form, "CBreset");
            // Ticking the reset box raises a modal box, so it runs under Modal, and it shows the
            // reset button.
            Modal(() => reset.Checked = true);
            Assert.True(Get<Button>(form, "resetBTN").Visible);

            Modal(() => Click(form, "resetBTN"));
            Assert.False(Get<Button>(form, "resetBTN").Visible);
            Assert.False(clock.Checked);
            Assert.Equal("false", ConfigLine(10));
            Assert.Equal(DefaultGame, ConfigLine(1));
            Assert.Contains("Default settings restored", Messages);
        }

        [Fact]
        public void LaunchButtonsSayWhenTheirProgramIsMissing()
        {
            Form1 form = StartWithOptions();
            Get<CheckBox>(form, "CBlau").Checked = true;
            // All four clicks run inside one Modal, so each not-found message is closed in turn
            // and kept in click order.
            Modal(() =>
            {
                Click(form, "himBTN");
                Click(form, "recBTN");
                Click(form, "fogBTN");
                Click(form, "gimpBTN");
            });
            Assert.Equal(new[] { "Hamachi Not Found", "Please install recorder to C:\\MVATM", "No Fog Editor Found",
                "Please place GimperSwitcher.exe in C:\\MVATM" }, Messages.ToArray());
        }
    }
}
