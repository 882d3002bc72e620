/*
 * Shows a document template's panel page. The template name becomes the title. On load, the page
 * fetches all text blocks from the server and lists them together with the template's own data
 * sources, ready to be dragged into the document. A link opens the template's admin page on the
 * server, where more data sources can be added.
 */
using ZenreVex.Utilities.WordAddIn.Datamodels;
using ZenreVex.Utilities.WordAddIn.ExtensionMethods;
using ZenreVex.Utilities.WordAddIn.Helpers;
using ZenreVex.Utilities.WordAddIn.Other;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Text.Json;
using System.Windows.Forms;

namespace ZenreVex.Utilities.WordAddIn.Controls {
    public partial class EditDocumentDefinitionPage : UserControl {

        /// <summary>
        /// This is the template passed at construction. Its Name, DataSources and Id are read
        /// later, and Name is read in the constructor, so it cannot be null.
        /// </summary>
        private DocumentDefinition DocumentDefinition {
            get;
        }

        private readonly LastLoginData _lastLoginData;
        private readonly WordAddinDependencies _dependencies;

        public EditDocumentDefinitionPage(DocumentDefinition documentDefinition, LastLoginData lastLoginData, WordAddinDependencies dependencies) {
            InitializeComponent();

            this.DocumentDefinition = documentDefinition;

            this._lastLoginData = lastLoginData;
            this._dependencies = dependencies;

            dependencies.ThemeHandler.StyleUserControl(this);

            this.labelDocumentTitle.Text = documentDefinition.Name;
        }

        /// <summary>
        /// Disables the page while the text blocks load. Any failure, including a failed status,
        /// ends in the catch's message box, and finally re-enables the page.
        /// </summary>
        private async void OnLoadPage(object sender, EventArgs e) {
            try {
                ControlExtensions.Invoke(this, () => this.Enabled = false);

                HttpResponseMessage textBlockResponse = await this._dependencies.HttpClient.GetAsync(this._lastLoginData.Url + "api/v1/documents/definitions/text-blocks");
                string textBlockJson = await textBlockResponse.Content.ReadAsStringAsync();

                if (!textBlockResponse.IsSuccessStatusCode) {
                    throw new Exception("Die Anfrage der Textbausteine war nicht erfolgreich.");
                }
                
                List<TextBlock> textBlocks = JsonSerializer.Deserialize<List<TextBlock>>(textBlockJson, JsonHelper.ApiSerializerOptions);

                // Only the text blocks are fetched here; the data sources come from the template
                // object passed in.
                DataSourceSelection dataSourceSelection = new DataSourceSelection(this.DocumentDefinition.DataSources);
                TextBlockSelection textBlockSelection   = new TextBlockSelection(textBlocks);

                this._dependencies.ThemeHandler.StyleUserControl(dataSourceSelection);
                this._dependencies.ThemeHandler.StyleUserControl(textBlockSelection);

                // Data sources go first in the top-down panel, so they appear above the text
                // blocks.
                this.layoutSelectionsContent.Invoke((content) => {
                    content.Controls.Add(dataSourceSelection);
                    content.Controls.Add(textBlockSelection);
                });
            }
            catch (Exception ex) { 
                MessageBox.Show(
                    "Beim Laden der Textbausteine und Datenquellen der ausgewählten Dokumentenvorlage ist folgender Fehler aufgetreten:\n\n" +
                    ex.Message + "\n\nBitte laden Sie die Dokumentenvorlage erneut.",
                    "Fehler beim Laden der Dokumentendaten",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
            finally {
                ControlExtensions.Invoke(this, () => this.Enabled = true);
            }
        }

        /// <summary>
        /// The sender check limits this handler to the designer's link label. Process.Start hands
        /// the address to the shell, which opens the admin page of this template, identified by its
        /// Id.
        /// </summary>
        private void OnAddDataSourcesLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            if (sender == this.linkLabelDocumentDefinition) {
                Process.Start(String.Format("{0}admin/document-definitions/{1}", this._lastLoginData.Url, this.DocumentDefinition.Id));
            }
        }
    }
}
