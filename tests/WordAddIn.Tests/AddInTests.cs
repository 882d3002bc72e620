using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Tools;
using Xunit;
using ZenreVex.Utilities.WordAddIn;
using ZenreVex.Utilities.WordAddIn.Controls;
using ZenreVex.Utilities.WordAddIn.Datamodels;
using static WordAddIn.Tests.WordHost;

namespace WordAddIn.Tests
{
    public class AddInTests
    {
        public AddInTests() => Start();

        [Fact]
        public void Startup_puts_the_task_pane_into_the_panes_and_the_ribbon_shows_the_GMAV_tab()
        {
            // The add-in's pane collection must be the very object the host's factory returned,
            // because the window only listens for PaneAdded on that collection.
            Assert.Same(Globals.ThisAddIn.CustomTaskPanes, Window.Factory.CustomTaskPanes);
            Assert.IsType<TaskPane>(Assert.Single(Globals.ThisAddIn.CustomTaskPanes).Control);

            var tab = Assert.Single(Globals.Ribbons.Menu.Tabs);
            Assert.Equal("G-MAV", tab.Label);
            Assert.Equal(new[] { "Dokumente auflisten", "Textbausteine auflisten" },
                tab.Groups.SelectMany(group => group.Items).Select(button => button.Label));
            Assert.NotNull(tab.Groups[0].Items[0].Image);
        }

        [Fact]
        public void Each_ribbon_button_shows_the_task_pane_on_its_view()
        {
            CustomTaskPane pane = Globals.ThisAddIn.CustomTaskPanes.Single();
            var taskPane = (TaskPane)pane.Control;

            Ui(() => ((Button)Window.Controls.Find("buttonShowTextBlocks", true).Single()).PerformClick());
            Assert.True(pane.Visible);
            Assert.Equal(TaskPaneControl.TextBlock, taskPane.VisibleControl);
            // The pane's parent is the host's side panel, so this checks that the host actually
            // shows the pane, not just that the pane's own flag is set.
            Assert.True(Ui(() => taskPane.Visible && taskPane.Parent.Visible));

            Ui(() => ((Button)Window.Controls.Find("buttonShowDocuments", true).Single()).PerformClick());
            Assert.Equal(TaskPaneControl.DocumentDefinition, taskPane.VisibleControl);
        }

        [Fact]
        public void A_task_pane_is_made_before_its_handle_and_a_text_block_list_filters()
        {
            Ui(() =>
            {
                var taskPane = new TaskPane();
                // Building the pane must not create its window handle, yet the login page must
                // already sit in the content panel.
                Assert.False(taskPane.IsHandleCreated);
                Assert.IsType<LoginPage>(Get<FlowLayoutPanel>(taskPane, "layoutContent").Controls[0]);
            });

            var selection = Show(() => new TextBlockSelection(new[] { "Grussformel", "Briefkopf", "Anlage Briefkopf" }
                .Select(name => new TextBlock { FileName = name })));
            var list = Get<ListBox>(selection, "textBlockListBox");
            var filter = Get<TextBox>(selection, "filterBox");
            // An empty filter lists every block, sorted by file name rather than in the order
            // given.
            Ui(() => filter.Text = "");
            Assert.Equal(new[] { "Anlage Briefkopf", "Briefkopf", "Grussformel" }, Ui(() => list.Items.Cast<TextBlock>().Select(b => b.FileName).ToArray()));
            // Matching ignores case and finds the text anywhere in the name: BRIEF keeps Anlage
            // Briefkopf and Briefkopf and drops Grussformel.
            Ui(() => filter.Text = "BRIEF");
            Assert.Equal(new[] { "Anlage Briefkopf", "Briefkopf" }, Ui(() => list.Items.Cast<TextBlock>().Select(b => b.FileName).ToArray()));
        }
    }
}
