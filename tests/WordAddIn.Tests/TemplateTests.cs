/*
 * Signs in on the shared Word window and works the document-template pages: the sorted, filterable
 * list, opening a template by double-click, saving it to the server and going back. Each test
 * points the add-in's data folder at a new directory, and downloaded templates are checked under
 * DocumentTemplates/<id> there. Handlers that show a message box or wait on a question are started
 * with Begin; Answer then closes the modal dialog from the test thread and returns its text.
 * Private fields and handlers are reached by name through reflection, so renaming them breaks
 * these tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using Xunit;
using ZenreVex.Utilities.WordAddIn.Controls;
using ZenreVex.Utilities.WordAddIn.Datamodels;
using ZenreVex.Utilities.WordAddIn.Other;
using static WordAddIn.Tests.WordHost;

namespace WordAddIn.Tests
{
    public class TemplateTests
    {
        /// <summary>
        /// Root of the add-in's data as returned by UseDataFolder, under which downloads are looked
        /// for.
        /// </summary>
        private readonly string _dataFolder;
        private readonly DocumentDefinitionNavigationControl _navigation;
        private readonly SelectDocumentDefinitionPage _list;

        public TemplateTests()
        {
            Start();
            _dataFolder = UseDataFolder();
            // The cast fails unless the signed-in pane's content is the template navigation
            // control.
            _navigation = (DocumentDefinitionNavigationControl)LoginTests.Content(LoginTests.SignedIn());
            _list = Get<SelectDocumentDefinitionPage>(_navigation, "_selectDocumentDefinitionPage");
            // Waiting for all three served templates keeps a test from seeing a half-filled list.
            WaitFor(() => Names().Length == 3, "the template list");
        }

        private ListBox ListBox => Get<ListBox>(_list, "listBoxDocuments");

        private string[] Names() => Ui(() => ListBox.Items.Cast<DocumentDefinition>().Select(d => d.Name).ToArray());

        /// <summary>
        /// The navigation shows one page at a time, as the first control of layoutContent.
        /// </summary>
        private Control Page() => Ui(() => Get<FlowLayoutPanel>(_navigation, "layoutContent").Controls[0]);

        /// <summary>
        /// The handler is given only the list box, so the template to open goes through its
        /// selection; Begin is used because the handler may open a message box that only Answer can
        /// close.
        /// </summary>
        private void DoubleClick(DocumentDefinition definition) => Begin(() =>
        {
            ListBox.SelectedItem = definition;
            return Call(_list, "OnDoubleClickDocumentDefinitionList", ListBox, EventArgs.Empty);
        });

        private EditDocumentDefinitionPage Open(string name)
        {
            DoubleClick(Ui(() => ListBox.Items.Cast<DocumentDefinition>().Single(d => d.Name == name)));
            // The page counts as ready once enabled and showing both selection controls, data
            // sources at index 0 and text blocks at index 1.
            WaitFor(() => Page() is EditDocumentDefinitionPage page && page.Enabled && Get<FlowLayoutPanel>(page, "layoutSelectionsContent").Controls.Count == 2, "the template page");
            return (EditDocumentDefinitionPage)Page();
        }

        /// <summary>
        /// Entering the filter clears the grey "Filtern..." hint; matching ignores case, an empty
        /// filter shows all three again, and leaving restores the hint. With a plain new HttpClient
        /// the reload fails and reports its error in a message box.
        /// </summary>
        [Fact]
        public void The_list_is_sorted_by_name_and_filters_with_a_grey_placeholder()
        {
            Assert.Equal(new[] { "Abschlussmitteilung", "Anhörungsschreiben", "Gebührenbescheid" }, Names());
            var filter = Get<TextBox>(_list, "filterBox");
            Assert.Equal(("Filtern...", System.Drawing.Color.Gray), Ui(() => (filter.Text, filter.ForeColor)));

            Ui(() => Call(_list, "OnEnterFilterBox", filter, EventArgs.Empty));
            Ui(() => filter.Text = "SCHREIB");
            Assert.Equal(new[] { "Anhörungsschreiben" }, Names());
            Ui(() => filter.Text = "");
            Assert.Equal(3, Names().Length);
            Ui(() => Call(_list, "OnLeaveFilterBox", filter, EventArgs.Empty));
            Assert.Equal(("Filtern...", System.Drawing.Color.Gray), Ui(() => (filter.Text, filter.ForeColor)));

            Get<WordAddinDependencies>(_navigation, "_dependencies").HttpClient = new HttpClient();
            Begin(() => Call(_list, "OnLoadPage", _list, EventArgs.Empty));
            Assert.Contains("Beim Laden der Dokumentenvorlagen ist folgender Fehler aufgetreten", Answer(DialogResult.OK));
        }

        [Fact]
        public void Opening_a_template_downloads_it_opens_it_in_Word_and_shows_its_data_sources_and_text_blocks()
        {
            // Id 99 is not served, so the download fails: an error box, no DocumentTemplates/99
            // folder and the list page still shown.
            var missing = new DocumentDefinition { Id = 99, Name = "Fehlt" };
            Ui(() => ListBox.Items.Add(missing));
            DoubleClick(missing);
            Assert.Contains("Bei der Anfrage des Inhalts der ausgewählten Dokumentenvorlage", Answer(DialogResult.OK));
            Assert.False(Directory.Exists(Path.Combine(_dataFolder, "DocumentTemplates", "99")));
            Assert.Same(_list, Page());

            var page = Open("Gebührenbescheid");

            // Gebührenbescheid has id 1; its file is the only one in its folder and is the only
            // document open in Word, with the title as first line.
            string file = Assert.Single(Directory.GetFiles(Path.Combine(_dataFolder, "DocumentTemplates", "1")));
            Assert.Equal(1, Window.Application.Documents.Count);
            Assert.Equal(file, Ui(() => ((WordStandIn.WordDocument)Window.Application.ActiveDocument).FullName));
            Assert.Equal("Gebührenbescheid", Ui(() => Window.DocumentArea.Lines[0]));
            Assert.Equal("Gebührenbescheid", Ui(() => Get<Label>(page, "labelDocumentTitle").Text));
            // Save and Back show only while a template is open;
            // Back_closes_the_document_and_shows_the_list checks that Save is hidden again.
            Assert.True(Ui(() => Get<Button>(_navigation, "buttonSave").Visible && Get<Button>(_navigation, "buttonBack").Visible));

            var selections = Ui(() => Get<FlowLayoutPanel>(page, "layoutSelectionsContent").Controls.Cast<Control>().ToArray());
            var dataSources = PlaceholderTests.Names(selections[0]);
            // The data-source names must already be in sorted order.
            Assert.Equal(dataSources.OrderBy(name => name), dataSources);
            Assert.Contains("Antragsteller.Person? (Wahrheitswert)", dataSources);
            Assert.Contains("Beteiligung.Beteiligungen (Tabelle)", dataSources);
            Assert.Contains("Gebuehren.Kosten: Titel", dataSources);
            Assert.DoesNotContain(dataSources, name => name.StartsWith("Wetter."));
            Assert.Equal(new[] { "Briefkopf.docx", "Grussformel.docx", "Rechtsbehelfsbelehrung.docx" },
                Ui(() => Get<ListBox>(selections[1], "textBlockListBox").Items.Cast<TextBlock>().Select(block => block.FileName).ToArray()));
        }

        /// <summary>
        /// No leaves the server copy of template 3 at its two original paragraphs; Yes uploads and
        /// confirms in a second box; with a plain HttpClient the upload fails with an error box.
        /// </summary>
        [Fact]
        public void Saving_uploads_the_document_after_yes_does_nothing_after_no_and_reports_a_failed_upload()
        {
            Open("Abschlussmitteilung");
            var save = Get<Button>(_navigation, "buttonSave");
            // The appended placeholder is missing from the server copy, so finding it as the last
            // paragraph proves the upload.
            Ui(() => Window.DocumentArea.AppendText(Environment.NewLine + "<# <Content Select=\"./CoreDaten/Sachbearbeitung/Vorname\" /> #>"));

            // The click runs through Begin because its handler waits on a modal Yes/No question.
            Begin(() => { save.PerformClick(); return null; });
            Answer(DialogResult.No);
            Assert.Equal(new[] { "Abschlussmitteilung", "Das Verfahren ist abgeschlossen." }, ServerParagraphs("documents/definitions/3/download-template"));

            Begin(() => { save.PerformClick(); return null; });
            Answer(DialogResult.Yes);
            Assert.Contains("Erfolgreich gespeichert", Answer(DialogResult.OK));
            Assert.Equal("<# <Content Select=\"./CoreDaten/Sachbearbeitung/Vorname\" /> #>", ServerParagraphs("documents/definitions/3/download-template").Last());

            Get<WordAddinDependencies>(_navigation, "_dependencies").HttpClient = new HttpClient();
            Begin(() => { save.PerformClick(); return null; });
            Answer(DialogResult.Yes);
            Assert.Contains("Es ist ein Fehler beim Speichern", Answer(DialogResult.OK));
        }

        [Fact]
        public void Back_closes_the_document_and_shows_the_list()
        {
            Open("Anhörungsschreiben");
            string other = Path.Combine(_dataFolder, "other.docx");
            // A copy of the downloaded template 2 gives a second document to open in Word.
            File.Copy(Directory.GetFiles(Path.Combine(_dataFolder, "DocumentTemplates", "2")).Single(), other);
            Ui(() => Window.Application.Documents.Open(other));
            // Back must close only the template's document and leave the other one open.
            Ui(() => Get<Button>(_navigation, "buttonBack").PerformClick());
            Assert.Equal(new[] { other }, Ui(() => Window.Application.Documents.Cast<WordStandIn.WordDocument>().Select(d => d.FullName).ToArray()));
            // Closing the remaining document leaves the shared Word instance empty for the next
            // test.
            Ui(() => Window.Application.Documents.Close());
            Assert.Same(_list, Page());
            Assert.False(Ui(() => Get<Button>(_navigation, "buttonSave").Visible));
        }
    }
}
