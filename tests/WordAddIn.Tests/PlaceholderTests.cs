/*
 * Checks the placeholder tags that a data-source selection control builds, and how
 * DataSourcesHelper maps data sources to paths. The control is built on the shared Word UI thread
 * over three data sources. Each list entry is found by its display text, and the view model in its
 * Tag is passed by reflection to the private BuildDataSource. Yes/no conditions open a modal
 * dialog, so ConditionTag starts that call without waiting, answers the dialog from the test
 * thread and only then collects the tag.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenreVex.Utilities.WordAddIn.Controls;
using ZenreVex.Utilities.WordAddIn.Datamodels;
using ZenreVex.Utilities.WordAddIn.Helpers;
using static WordAddIn.Tests.WordHost;

namespace WordAddIn.Tests
{
    public class PlaceholderTests
    {
        /// <summary>
        /// The control under test, shown in a form of its own; xUnit builds a new instance per
        /// test, so each test gets a fresh control.
        /// </summary>
        private readonly DataSourceSelection _selection;

        public PlaceholderTests()
        {
            // Calling the empty Start runs WordHost's static constructor, so the Word window and
            // its UI thread exist before Show invokes on it.
            Start();
            // The Wetterdaten source has no known mapping (GetTypeOfDataSource returns null for
            // it), so it must add no entries to the list.
            _selection = Show(() => new DataSourceSelection(new List<DocumentDefinitionDataSource>
            {
                new DocumentDefinitionDataSource { Module = "Core", Type = "Akteur*in", Name = "Antragsteller" },
                new DocumentDefinitionDataSource { Module = "Bauantrag", Type = "Beteiligungsverfahren", Name = "Beteiligung" },
                new DocumentDefinitionDataSource { Module = "Bauantrag", Type = "Wetterdaten", Name = "Wetter" },
            }));
        }

        /// <summary>The names that a data-source selection lists.</summary>
        internal static string[] Names(Control selection) =>
            Ui(() => Get<ListView>(selection, "dataSourceListView").Items.Cast<ListViewItem>().Select(item => item.Text).ToArray());

        /// <summary>
        /// Single throws if the text is absent or appears twice; the as cast yields null for a tag
        /// of another type.
        /// </summary>
        private DataSourceViewModel Item(string name) => Ui(() => Get<ListView>(_selection, "dataSourceListView").Items
            .Cast<ListViewItem>().Single(item => item.Text == name).Tag as DataSourceViewModel);

        /// <summary>
        /// Invoke waits for the result, so this is only for entries that open no dialog: a modal
        /// dialog would leave nobody to answer it.
        /// </summary>
        private string Tag(string name) => (string)Ui(() => Call(_selection, "BuildDataSource", Item(name)));

        /// <summary>The tag of a yes/no condition, with the dialog answered by the given radio buttons, or closed.</summary>
        private string ConditionTag(string name, DialogResult result, params string[] choices)
        {
            // Resolving the entry first makes a wrong name fail here, on the test thread, not
            // inside the UI call.
            var item = Item(name);
            // BeginInvoke returns at once, and the call stays pending while the modal dialog
            // BuildDataSource opens is up.
            var pending = Begin(() => Call(_selection, "BuildDataSource", item));
            Form dialog = null;
            // WaitFor polls every 50 ms and gives up after 20 seconds.
            WaitFor(() => (dialog = Application.OpenForms.OfType<ConditionalBoolControl>().FirstOrDefault()) != null, "the yes/no dialog");
            Assert.Equal("Wahrheitswert Auswahl", Ui(() => dialog.Text));
            Ui(() =>
            {
                // Each choice names a radio button, searched for in all nested controls; with none
                // given, the dialog's defaults apply, which the first condition shows give
                // Match="true".
                foreach (string choice in choices)
                {
                    dialog.Controls.Find(choice, true).OfType<RadioButton>().Single().Checked = true;
                }
                if (result == DialogResult.OK)
                {
                    // OK is given by clicking the send button, so the dialog's own handler runs;
                    // any other result just closes the form, which makes BuildDataSource return an
                    // empty string.
                    dialog.Controls.Find("buttonSendConditional", true).OfType<Button>().Single().PerformClick();
                }
                else
                {
                    dialog.Close();
                }
            });
            // EndInvoke blocks until BuildDataSource has returned, so it must come after the
            // dialog is answered.
            return (string)Window.EndInvoke(pending);
        }

        /// <summary>
        /// Core sources map under ./CoreDaten/&lt;name&gt;/ and module sources under
        /// ./ModulDaten/&lt;module&gt;/&lt;name&gt;/. An unknown type gives null and no list
        /// entries, and boolean fields become Condition entries of type bool.
        /// </summary>
        [Fact]
        public void Data_sources_map_to_paths_by_module_and_unknown_types_show_nothing()
        {
            var core = DataSourcesHelper.GetTypeOfDataSource(new DocumentDefinitionDataSource { Module = "Core", Type = "Benutzer", Name = "Sachbearbeitung" });
            Assert.Equal("./CoreDaten/Sachbearbeitung/Vorname", core.Single(vm => vm.Name == "Vorname").Path);
            var module = DataSourcesHelper.GetTypeOfDataSource(new DocumentDefinitionDataSource { Module = "Bauantrag", Type = "Kosten", Name = "Gebuehren" });
            Assert.Equal("./ModulDaten/Bauantrag/Gebuehren/Kosten", module.First(vm => vm.DataSourceType == DataSourceTypeEnum.Table).Path);
            Assert.Null(DataSourcesHelper.GetTypeOfDataSource(new DocumentDefinitionDataSource { Module = "Core", Type = "Wetterdaten", Name = "Wetter" }));

            Assert.DoesNotContain(Names(_selection), name => name.StartsWith("Wetter."));
            Assert.Equal((DataSourceTypeEnum.Condition, typeof(bool)),
                (Item("Antragsteller.Person? (Wahrheitswert)").DataSourceType, Item("Antragsteller.Person? (Wahrheitswert)").Type));
        }

        /// <summary>
        /// Content, Table and Repeat wrap the entry's path; Repeat and EndRepeat are separated by a
        /// blank line. A field of a nested entry such as "Anschrift: PLZ" gets the relative path
        /// ./PLZ.
        /// </summary>
        [Fact]
        public void Values_tables_and_lists_become_their_tags()
        {
            Assert.Equal("<# <Content Select=\"./CoreDaten/Antragsteller/Id\" /> #>", Tag("Antragsteller.Id"));
            Assert.Equal("<# <Table Select=\"./CoreDaten/Antragsteller/Anschriften/Anschrift\" /> #>", Tag("Antragsteller.Anschriften (Tabelle)"));
            Assert.Equal("<# <Repeat Select=\"./CoreDaten/Antragsteller/Anschriften/Anschrift\" /> #>\n\n<# <EndRepeat/> #>", Tag("Antragsteller.Anschriften (Auflistung)"));
            Assert.Equal("<# <Content Select=\"./PLZ\" /> #>", Tag("Antragsteller.Anschrift: PLZ"));
        }

        /// <summary>
        /// Not-equal plus null gives NotMatch="null", and false gives Match="false". A field under
        /// a table entry gets a relative path and NotMatch="PLEASE_CHANGE" without any dialog,
        /// which is why the plain Tag can be used for it.
        /// </summary>
        [Fact]
        public void Conditions_ask_yes_or_no_and_others_need_changing()
        {
            Assert.Equal("<# <Conditional Select=\"./CoreDaten/Antragsteller/IstPerson\" Match=\"true\" /> #>\n\n<# <EndConditional/> #>",
                ConditionTag("Antragsteller.Person? (Wahrheitswert)", DialogResult.OK));
            Assert.Equal("<# <Conditional Select=\"./CoreDaten/Antragsteller/IstOrganisation\" NotMatch=\"null\" /> #>\n\n<# <EndConditional/> #>",
                ConditionTag("Antragsteller.Organisation? (Wahrheitswert)", DialogResult.OK, "radioButtonIsNotEqual", "radioButtonIsNull"));
            Assert.Equal("<# <Conditional Select=\"./CoreDaten/Antragsteller/IstPerson\" Match=\"false\" /> #>\n\n<# <EndConditional/> #>",
                ConditionTag("Antragsteller.Person? (Wahrheitswert)", DialogResult.OK, "radioButtonIsFalse"));
            Assert.Equal("", ConditionTag("Antragsteller.Person? (Wahrheitswert)", DialogResult.Cancel));

            Assert.Equal("<# <Conditional Select=\"./Akteur/IstPerson\" NotMatch=\"PLEASE_CHANGE\" /> #>\n\n<# <EndConditional/> #>",
                Tag("Beteiligung.Beteiligung: Akteur: IstPerson"));
        }

        /// <summary>
        /// The include tag carries the file name unchanged. The filter ignores case, so the
        /// upper-case WAHRHEITSWERT still keeps both yes/no entries, in sorted order.
        /// </summary>
        [Fact]
        public void A_text_block_becomes_an_include_and_the_placeholder_filter_keeps_matches()
        {
            var blocks = Show(() => new TextBlockSelection(new[] { new TextBlock { FileName = "Briefkopf.docx" } }));
            Assert.Equal("<# <ZenreVexIncludeFile Filename=\"Briefkopf.docx\" /> #>",
                Ui(() => Call(blocks, "BuildTextBlock", new TextBlock { FileName = "Briefkopf.docx" })));

            var filter = Get<TextBox>(_selection, "filterBox");
            Ui(() => filter.Text = "WAHRHEITSWERT");
            Assert.Equal(new[] { "Antragsteller.Organisation? (Wahrheitswert)", "Antragsteller.Person? (Wahrheitswert)" },
                Names(_selection));
        }
    }
}
