/*
 * Shows a text block's panel page. The title is set from the block's file name at construction.
 * When the page loads, it fetches all text blocks and the server's default data sources, then adds
 * a data-source list and a text-block list that can be dragged into the document. Both requests
 * use the URL from the last login data as their base and go through the HttpClient held by the
 * dependencies.
 */
using ZenreVex.Utilities.WordAddIn.Datamodels;
using ZenreVex.Utilities.WordAddIn.ExtensionMethods;
using ZenreVex.Utilities.WordAddIn.Helpers;
using ZenreVex.Utilities.WordAddIn.Other;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Windows.Forms;

namespace ZenreVex.Utilities.WordAddIn.Controls {
    public partial class EditTextBlockPage : UserControl {
        /// <summary>
        /// Its Url is prefixed directly to the API paths, so it must already end with a slash, as
        /// LoginAsync ensures.
        /// </summary>
        private readonly LastLoginData _lastLoginData;
        private readonly WordAddinDependencies _dependencies;

        private TextBlock TextBlock {
            get;
        }

        public EditTextBlockPage(TextBlock textBlock, LastLoginData lastLoginData, WordAddinDependencies dependencies) {
            InitializeComponent();

            this.TextBlock = textBlock;

            this._lastLoginData = lastLoginData;
            this._dependencies = dependencies;

            dependencies.ThemeHandler.StyleUserControl(this);
            
            this.labelTextBlockTitle.Text = textBlock.FileName;
        }

        /// <summary>
        /// Runs on Load. The page stays disabled while both requests are in flight, and finally
        /// re-enables it whether loading succeeded or a message box reported the error.
        /// </summary>
        private async void OnLoadPage(object sender, EventArgs e) {
            try {
                ControlExtensions.Invoke(this, () => this.Enabled = false);

                HttpResponseMessage textBlockResponse = await this._dependencies.HttpClient.GetAsync(this._lastLoginData.Url + "api/v1/documents/definitions/text-blocks");
                string textBlockJson = await textBlockResponse.Content.ReadAsStringAsync();

                // The body is read before the status check. A failed status is turned into an
                // exception, so the catch shows one kind of message for HTTP and parse failures
                // alike.
                if (!textBlockResponse.IsSuccessStatusCode) {
                    throw new Exception("Die Anfrage der Textbausteine war nicht erfolgreich.");
                }

                List<TextBlock> textBlocks = JsonSerializer.Deserialize<List<TextBlock>>(textBlockJson, JsonHelper.ApiSerializerOptions);

                // Unlike the document-template page, the data sources come from the server's
                // default list, not from the text block itself.
                HttpResponseMessage dataSourceResponse = await this._dependencies.HttpClient.GetAsync(this._lastLoginData.Url + "api/v1/documents/definitions/default-data-sources");
                string dataSourceJson = await dataSourceResponse.Content.ReadAsStringAsync();

                if (!dataSourceResponse.IsSuccessStatusCode) {
                    throw new Exception("Die Anfrage der Standarddatenquellen war nicht erfolgreich.");
                }

                List<DocumentDefinitionDataSource> dataSources = JsonSerializer.Deserialize<List<DocumentDefinitionDataSource>>(dataSourceJson, JsonHelper.ApiSerializerOptions);

                DataSourceSelection dataSourceSelection = new DataSourceSelection(dataSources);
                TextBlockSelection textBlockSelection   = new TextBlockSelection(textBlocks);

                // Both lists are styled before they are added, so they appear with the theme
                // already applied.
                this._dependencies.ThemeHandler.StyleUserControl(dataSourceSelection);
                this._dependencies.ThemeHandler.StyleUserControl(textBlockSelection);

                // Data sources are added first, and the panel flows top-down without wrapping, so
                // they appear above the text blocks.
                this.layoutSelectionsContent.Invoke((content) => {
                    content.Controls.Add(dataSourceSelection);
                    content.Controls.Add(textBlockSelection);
                });
            }
            catch (Exception ex) {
                MessageBox.Show(
                    "Beim Laden der Textbausteine und Datenquellen des ausgewählten Textbausteins ist folgender Fehler aufgetreten:\n\n" +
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
    }
}
