using System.Windows.Forms;
using AxSHDocVw;
using Xunit;

namespace FileMan22.Tests
{
    public class MiniBrowserTests : Harness
    {
        [Fact]
        public void OpensHomeGoesToTypedAddressAndSavesItThenGoesHome()
        {
            MakeGame(DefaultGame, new[] { "a.pak" });
            Form1 form = Start();
            AxWebBrowser browser = Get<AxWebBrowser>(form, "axWebBrowser1");

            // Showing the panel sends the browser to the home address, here the default because
            // none was saved.
            Get<CheckBox>(form, "CBmini").Checked = true;
            Assert.True(Get<Panel>(form, "minipan").Visible);
            Assert.Equal("http://home.example/manager/index.htm", browser.Text);

            Get<TextBox>(form, "urlBox").Text = "http://tracks.test/list";
            Click(form, "BTNgourl");
            Assert.Equal("http://tracks.test/list", browser.Text);
            Assert.Equal("http://tracks.test/list", ConfigLine(8));

            Click(form, "BTNhome");
            Assert.Equal("http://home.example/manager/index.htm", browser.Text);
            // Going home leaves the typed address in the box.
            Assert.Equal("http://tracks.test/list", Get<TextBox>(form, "urlBox").Text);
        }
    }
}
