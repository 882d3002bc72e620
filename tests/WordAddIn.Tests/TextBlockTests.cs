using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using ZenreVex.Utilities.WordAddIn.Controls;
using ZenreVex.Utilities.WordAddIn.Datamodels;
using ZenreVex.Utilities.WordAddIn.Other;
using static WordAddIn.Tests.WordHost;

namespace WordAddIn.Tests
{
    public class TextBlockTests
    {
        private readonly string _dataFolder;
        private readonly TextBlockNavigationControl _navigation;
        private readonly SelectTextBlockPage _list;

        public TextBlockTests()
        {
            Start();
            _dataFolder = UseDataFolder();
            var taskPane = LoginTests.SignedIn();
            // The navigation is picked by type from the pane's layoutContent; Single fails if none
            // or several are shown.
            _navigation = Ui(() => Get<FlowLayoutPanel>(taskPane, "layoutContent").Controls.OfType<TextBlockNavigationControl>().Single());
            _list = Get<SelectTextBlockPage>(_navigation, "_selectTextBlockPage");
            // Waiting for all three served blocks keeps a test from seeing a half-filled list.
            WaitFor(() => Names().Length == 3, "the text-block list");
        }

        private ListBox ListBox => Get<ListBox>(_list, "listBoxTextBlocks");

        private string[] Names() => Ui(() => ListBox.Items.Cast<TextBlock>().Select(block => block.FileName).ToArray());

        private Control Page() => Ui(() => Get<FlowLayoutPanel>(_navigation, "layoutContent").Controls[0]);

        /// <summary>
        /// The handler is given only the list box, so the block to open goes through its selection;
        /// Begin lets Answer close any message box it opens.
        /// </summary>
        private void DoubleClick(TextBlock block) => Begin(() =>
        {
            ListBox.SelectedItem = block;
            return Call(_list, "OnDoubleClickTextBlockList", ListBox, EventArgs.Empty);
        });

        private EditTextBlockPage Open(string fileName)
        {
            DoubleClick(Ui(() => ListBox.Items.Cast<TextBlock>().Single(block => block.FileName == fileName)));
            // Ready once enabled and showing both selection controls: data sources first, then
            // text blocks.
            WaitFor(() => Page() is EditTextBlockPage page && page.Enabled && Get<FlowLayoutPanel>(page, "layoutSelectionsContent").Controls.Count == 2, "the text-block page");
            return (EditTextBlockPage)Page();
        }

        /// <summary>
        /// Filtering ignores case; after clearing and leaving, the hint returns and all three
        /// blocks show. A plain new HttpClient makes the reload fail with an error box.
        /// </summary>
        [Fact]
        public void The_list_is_sorted_by_file_name_and_filters()
        {
            Assert.Equal(new[] { "Briefkopf.docx", "Grussformel.docx", "Rechtsbehelfsbelehrung.docx" }, Names());
            var filter = Get<TextBox>(_list, "filterBox");
            Ui(() => Call(_list, "OnEnterFilterBox", filter, EventArgs.Empty));
            Ui(() => filter.Text = "GRUSS");
            Assert.Equal(new[] { "Grussformel.docx" }, Names());
            Ui(() => filter.Text = "");
            Ui(() => Call(_list, "OnLeaveFilterBox", filter, EventArgs.Empty));
            Assert.Equal(("Filtern...", 3), Ui(() => (filter.Text, ListBox.Items.Count)));

            Get<WordAddinDependencies>(_navigation, "_dependencies").HttpClient = new System.Net.Http.HttpClient();
            Begin(() => Call(_list, "OnLoadPage", _list, EventArgs.Empty));
            Assert.Contains("Beim Laden der Textbausteine ist folgender Fehler aufgetreten", Answer(DialogResult.OK));
        }

        /// <summary>
        /// A block is stored in a folder named after its file. A name that climbs out must be
        /// refused before anything is written, and a block the server lacks leaves no folder; after
        /// each failure the list stays shown.
        /// </summary>
        [Fact]
        public void Opening_downloads_into_its_own_folder_and_a_name_leaving_it_is_refused()
        {
            var page = Open("Briefkopf.docx");

            Assert.Single(Directory.GetFiles(Path.Combine(_dataFolder, "textblocks", "Briefkopf.docx")));
            Assert.Equal("Stadtverwaltung Musterstadt", Ui(() => Window.DocumentArea.Lines[0]));
            Assert.Equal("Briefkopf.docx", Ui(() => Get<Label>(page, "labelTextBlockTitle").Text));
            var selections = Ui(() => Get<FlowLayoutPanel>(page, "layoutSelectionsContent").Controls.Cast<Control>().ToArray());
            var dataSources = PlaceholderTests.Names(selections[0]);
            // Text blocks offer data sources of their own, such as Akteur and Benutzer fields,
            // plus the three blocks for nesting.
            Assert.Contains("Akteur.Person? (Wahrheitswert)", dataSources);
            Assert.Contains("Benutzer.Nachname", dataSources);
            Assert.Equal(3, Ui(() => Get<ListBox>(selections[1], "textBlockListBox").Items.Count));

            // Back is called directly to return to the list before more entries are added to it.
            Ui(() => Call(_navigation, "OnBackClick", Get<Button>(_navigation, "buttonBack"), EventArgs.Empty));
            var escaping = new TextBlock { FileName = "../x.docx" };
            Ui(() => ListBox.Items.Add(escaping));
            DoubleClick(escaping);
            Assert.Contains("Ungültiger Dateiname des Textbausteins: ../x.docx", Answer(DialogResult.OK));
            // textblocks/../x.docx resolves to x.docx in the data folder itself, so neither a file
            // nor a folder may appear there.
            Assert.False(File.Exists(Path.Combine(_dataFolder, "x.docx")) || Directory.Exists(Path.Combine(_dataFolder, "x.docx")));
            Assert.Same(_list, Page());

            var missing = new TextBlock { FileName = "Fehlt.docx" };
            Ui(() => ListBox.Items.Add(missing));
            DoubleClick(missing);
            Assert.Contains("Bei der Anfrage des Inhalts des ausgewählten Textbausteins", Answer(DialogResult.OK));
            Assert.False(Directory.Exists(Path.Combine(_dataFolder, "textblocks", "Fehlt.docx")));
        }

        /// <summary>
        /// Yes uploads and a second box confirms; the server copy then holds the original greeting
        /// followed by the appended include tag.
        /// </summary>
        [Fact]
        public void Saving_uploads_the_text_block_and_back_shows_the_list()
        {
            Open("Grussformel.docx");
            Ui(() => Window.DocumentArea.AppendText(Environment.NewLine + "<# <ZenreVexIncludeFile Filename=\"Briefkopf.docx\" /> #>"));
            // Begin, since the save handler waits on a modal Yes/No question.
            Begin(() => Call(_navigation, "OnClickSave", Get<Button>(_navigation, "buttonSave"), EventArgs.Empty));
            Answer(DialogResult.Yes);
            Assert.Contains("Erfolgreich gespeichert", Answer(DialogResult.OK));
            Assert.Equal(new[] { "Mit freundlichen Grüßen", "<# <ZenreVexIncludeFile Filename=\"Briefkopf.docx\" /> #>" },
                ServerParagraphs("documents/definitions/download-text-block/Grussformel.docx"));

            string other = Path.Combine(_dataFolder, "other.docx");
            File.Copy(Directory.GetFiles(Path.Combine(_dataFolder, "textblocks", "Grussformel.docx")).Single(), other);
            Ui(() => Window.Application.Documents.Open(other));
            // Back must close only the block's document and leave the other one open.
            Ui(() => Call(_navigation, "OnBackClick", Get<Button>(_navigation, "buttonBack"), EventArgs.Empty));
            Assert.Equal(new[] { other }, Ui(() => Window.Application.Documents.Cast<WordStandIn.WordDocument>().Select(d => d.FullName).ToArray()));
            // Closing the remaining document leaves the shared Word instance empty for later
            // tests.
            Ui(() => Window.Application.Documents.Close());
            Assert.Same(_list, Page());
        }
    }

    public class ThemeTests
    {
        /// <summary>
        /// Key under the current user where the Office UI Theme DWORD is written.
        /// </summary>
        private const string CommonKey = @"Software\Microsoft\Office\16.0\Common";

        /// <summary>
        /// Returns the add-in background, title label and link colours for a UI Theme value, or
        /// with none set when theme is null.
        /// </summary>
        private static (System.Drawing.Color Background, System.Drawing.Color Label, System.Drawing.Color Link) Colors(int? theme)
        {
            // Passing false means a missing key raises no error; deleting first keeps a value from
            // an earlier call or run out of the result.
            Registry.CurrentUser.DeleteSubKeyTree(CommonKey, false);
            if (theme is int value)
            {
                using (var key = Registry.CurrentUser.CreateSubKey(CommonKey))
                {
                    key.SetValue("UI Theme", value, RegistryValueKind.DWord);
                }
            }
            try
            {
                // Controls are made on the UI thread: under Mono the first control made sets the thread every await resumes on.
                return Ui(() =>
                {
                    // Built only after the key is written, so it sees the value just set.
                    var themeHandler = new WordAddinThemeHandler();
                    var page = new EditDocumentDefinitionPage(new DocumentDefinition { Name = "Vorlage" }, new LastLoginData(), new WordAddinDependencies(themeHandler, null));
                    return (themeHandler.AddinBackgroundColor, Get<Label>(page, "labelDocumentTitle").ForeColor, Get<LinkLabel>(page, "linkLabelDocumentDefinition").LinkColor);
                });
            }
            finally
            {
                // Removed again even if building fails, so the setting does not leak into other
                // tests.
                Registry.CurrentUser.DeleteSubKeyTree(CommonKey, false);
            }
        }

        /// <summary>
        /// 4 gives a black background, white label and light-blue link; 3 gives a background red of
        /// 102; no value and 7 both give the 235 grey, and the link is then not light blue.
        /// </summary>
        [Fact]
        public void The_colours_follow_the_Office_theme()
        {
            var black = Colors(4);
            Assert.Equal((0, 0, 0), (black.Background.R, black.Background.G, black.Background.B));
            Assert.Equal((255, 255, 255), (black.Label.R, black.Label.G, black.Label.B));
            Assert.Equal(System.Drawing.Color.LightBlue, black.Link);

            Assert.Equal(102, Colors(3).Background.R);
            var standard = Colors(null);
            Assert.Equal((235, 235, 235), (standard.Background.R, standard.Background.G, standard.Background.B));
            Assert.NotEqual(System.Drawing.Color.LightBlue, standard.Link);
            Assert.Equal(235, Colors(7).Background.R);
        }
    }
}
