/*
 * Checks the Tools > Tips view model: paging through its 22 tips wraps at both ends, and the
 * show-at-start-up choice is written to the application settings.
 */
using VELRANOR.Desktop.Properties;
using VELRANOR.Desktop.Views;
using Xunit;

namespace VELRANOR.Desktop.Tests
{
    /// <summary>
    /// Tools > Tips and the tips at start-up.
    /// </summary>
    public class TipTests
    {
        [Fact]
        public void TipsWrapBothWays()
        {
            var tips = new ToolsTipViewModel();
            Assert.Equal("1 of 22", tips.PageNumLabel);

            // Going back from tip 1 wraps to tip 22, and going forward from 22 wraps to 1.
            tips.PreviousTip();
            Assert.Equal("22 of 22", tips.PageNumLabel);

            tips.NextTip();
            Assert.Equal("1 of 22", tips.PageNumLabel);
        }

        [Fact]
        public void TheStartUpChoiceIsSaved()
        {
            var tips = new ToolsTipViewModel();
            var choice = !tips.ShowTipsAtStartup;

            tips.ShowTipsAtStartup = choice;
            // Reload reads the stored settings again, so the assertion checks the choice was saved
            // and not just held in memory.
            Settings.Default.Reload();

            Assert.Equal(choice, Settings.Default.ShowTipsAtStartup);
            // Sets the opposite choice again so the stored setting ends as it began.
            tips.ShowTipsAtStartup = !choice;
        }
    }
}
