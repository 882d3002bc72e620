/*
 * Hosts a two-state navigation panel in Word for document definitions. It starts with a selection
 * page in its content panel; when that page reports a definition and a file path, it opens the
 * file as a Word document and swaps in an edit page. Back and Save stay hidden until a document is
 * open. Save writes the open document to disk, then posts that same file as a multipart upload to
 * the login URL, keyed by the definition's Id. Back closes the document, restores the selection
 * page and clears the editing state, while Logout only raises an event with the stored login data.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Windows.Forms;
using ZenreVex.Utilities.WordAddIn.Datamodels;
using ZenreVex.Utilities.WordAddIn.ExtensionMethods;
using ZenreVex.Utilities.WordAddIn.Other;
using Word = Microsoft.Office.Interop.Word;

namespace ZenreVex.Utilities.WordAddIn.Controls
{
    public class DocumentDefinitionNavigationControl : UserControl
    {
        /* -------------------------------------------------------------
        * Private Variables
        * -------------------------------------------------------------*/

        private readonly LastLoginData _lastLoginData;
        private readonly WordAddinDependencies _dependencies;
        /// <summary>
        /// Built once in the constructor and reused. Back re-adds this same instance, so whatever
        /// it shows survives an editing session.
        /// </summary>
        private readonly SelectDocumentDefinitionPage _selectDocumentDefinitionPage;
        /// <summary>
        /// The three Current* members and _editDocumentDefinitionPage form the editing state.
        /// OnDocumentSelected sets them and OnBackClick resets them to null. Save uses the
        /// definition and path to decide whether there is anything to upload.
        /// </summary>
        private DocumentDefinition CurrentDocumentDefinition { get; set; }
        private string CurrentDocumentDefinitionFilePath { get; set; }
        private Word.Document CurrentDocument { get; set; }
        private EditDocumentDefinitionPage _editDocumentDefinitionPage;

        private Button buttonLogout;
        private Button buttonSave;
        private Button buttonBack;
        private FlowLayoutPanel layoutContent;
        private System.ComponentModel.IContainer components = null;

        /* -------------------------------------------------------------
        * Events
        * -------------------------------------------------------------*/

        public event LogoutHandler Logout;
        /// <summary>
        /// Subscribers receive the login data this control was built with, unchanged.
        /// </summary>
        public delegate void LogoutHandler(LastLoginData lastLoginData);

        /* -------------------------------------------------------------
        * Constructor
        * -------------------------------------------------------------*/

        public DocumentDefinitionNavigationControl(LastLoginData lastLoginData, WordAddinDependencies dependencies)
        {
            // Must run first, because the lines below add to layoutContent and toggle buttons that
            // it creates.
            InitializeComponent();

            _lastLoginData = lastLoginData;
            _dependencies = dependencies;
            _selectDocumentDefinitionPage = new SelectDocumentDefinitionPage(_lastLoginData, _dependencies);
            _selectDocumentDefinitionPage.DocumentDefinitionSelected += OnDocumentSelected;
            

            layoutContent.Controls.Add(_selectDocumentDefinitionPage);
            // Nothing is open yet, so Back and Save are hidden and only Logout is usable.
            ToggleNavButtonVisibilities(false);

            _dependencies.ThemeHandler.StyleUserControl(this);
        }

        /* -------------------------------------------------------------
        * Private Methods
        * -------------------------------------------------------------*/

        private void OnLogoutClick(object sender, EventArgs e)
        {
            Logout?.Invoke(_lastLoginData);
        }

        private void OnBackClick(object sender, EventArgs e)
        {
            // Does nothing unless an edit page exists, that is, after a selection and before Back
            // has already run.
            if (sender != buttonBack || _editDocumentDefinitionPage == null)
                return;

            try
            {
                // Disables the whole control while switching. The finally block re-enables it even
                // if closing the document throws.
                ControlExtensions.Invoke(this, () => Enabled = false);

                CurrentDocument.Close();
                ToggleNavButtonVisibilities(false);

                ControlExtensions.Invoke(layoutContent, () =>
                {
                    layoutContent.Controls.Clear();
                    layoutContent.Controls.Add(_selectDocumentDefinitionPage);
                });

                // The edit page is disposed and dropped because every selection builds a new one.
                // Only the selection page is kept.
                _editDocumentDefinitionPage.Dispose();
                _editDocumentDefinitionPage = null;
                CurrentDocument = null;
                CurrentDocumentDefinition = null;
                CurrentDocumentDefinitionFilePath = null;
            }
            finally
            {
                ControlExtensions.Invoke(this, () => Enabled = true);
            }
        }

        /// <summary>
        /// Because the handler is async void, exceptions from the awaited upload are handled only
        /// by the catch below.
        /// </summary>
        private async void OnClickSave(object sender, EventArgs e)
        {
            // Returns without a message if no definition is open, the path is empty or whitespace,
            // or the file is missing. After Back, for example, the path is null, so the click is
            // ignored.
            if (sender != buttonSave || CurrentDocumentDefinition == null || CurrentDocumentDefinitionFilePath == null || string.IsNullOrWhiteSpace(CurrentDocumentDefinitionFilePath) || !File.Exists(CurrentDocumentDefinitionFilePath))
                return;

            var confirmResult = MessageBox.Show("Soll das Dokument auf dem DataStorage aktualisiert werden?", "Aktualisieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Any answer other than Yes cancels before anything is saved or sent.
            if (confirmResult != DialogResult.Yes)
                return;

            try
            {
                ControlExtensions.Invoke(this, () => Enabled = false);

                // Writes Word's in-memory changes to the file, so the stream below reads the
                // current content.
                CurrentDocument.Save();

                // FileShare.ReadWrite allows reading the file while Word still has it open.
                using (var fileStream = new FileStream(CurrentDocumentDefinitionFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // The form part is named "uploadFile" and carries only the file name: a path
                    // ending in \a.docx sends "a.docx".
                    var content = new StreamContent(fileStream)
                    {
                        Headers =
                        {
                            ContentDisposition = new System.Net.Http.Headers.ContentDispositionHeaderValue("form-data")
                            {
                                Name = "uploadFile",
                                FileName = Path.GetFileName(CurrentDocumentDefinitionFilePath)
                            }
                        }
                    };
                    using var multipartContent = new MultipartFormDataContent();
                    multipartContent.Add(content);

                    // The URL is plain concatenation, so Url must end in a slash: Url "x/" with Id
                    // 7 gives "x/api/v1/documents/definitions/7/upload-template".
                    using var response = await _dependencies.HttpClient.PostAsync($"{_lastLoginData.Url}api/v1/documents/definitions/{CurrentDocumentDefinition.Id}/upload-template", multipartContent);
                    if (response.IsSuccessStatusCode)
                    {
                        MessageBox.Show("Erfolgreich gespeichert", "Dokumentenvorlage gespeichert", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    MessageBox.Show("Es ist ein Fehler beim Speichern des Dokumentes auf den DataStorage aufgetreten.\nBitte versuchen Sie es erneut.", "Speicherfehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception exception)
            {
                // A failure leaves the document open and the state unchanged, so the user can
                // retry.
                MessageBox.Show($"Beim Speichern der Dokumentenvorlage ist folgender Fehler aufgetreten:\n\n{exception.Message}\n\nBitte versuchen Sie es erneut.", "Fehler beim Speichern", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                ControlExtensions.Invoke(this, () => Enabled = true);
            }
        }

        private void OnDocumentSelected(DocumentDefinition selectedDocumentDefinition, string saveFilePath)
        {
            try
            {
                ControlExtensions.Invoke(this, () => Enabled = false);
                _editDocumentDefinitionPage = new EditDocumentDefinitionPage(selectedDocumentDefinition, _lastLoginData, _dependencies);

                // If opening throws, the catch shows the message and the Current* fields keep
                // their earlier values, because they are assigned only further down.
                CurrentDocument = Globals.ThisAddIn.Application.Documents.Open(saveFilePath);

                ControlExtensions.Invoke(layoutContent, () =>
                {
                    layoutContent.Controls.Clear();
                    layoutContent.Controls.Add(_editDocumentDefinitionPage);
                });

                // Assigned only after the document opened and the page swap ran, so Save works
                // only once both have succeeded.
                CurrentDocumentDefinition = selectedDocumentDefinition;
                CurrentDocumentDefinitionFilePath = saveFilePath;
                ToggleNavButtonVisibilities(true);
            }
            catch (Exception exception)
            {
                MessageBox.Show($"Beim Laden der Dokumentenvorlage ist folgender Fehler aufgetreten:\n\n{exception.Message}", "Fehler beim Laden der Dokumentenvorlage", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                ControlExtensions.Invoke(this, () => Enabled = true);
            }
        }

        /// <summary>
        /// Back and Save always share one visibility. Logout is never toggled.
        /// </summary>
        private void ToggleNavButtonVisibilities(bool visibility)
        {
            ControlExtensions.Invoke(buttonBack, () => buttonBack.Visible = visibility);
            ControlExtensions.Invoke(buttonSave, () => buttonSave.Visible = visibility);
        }

        /* -------------------------------------------------------------
        * Designer
        * -------------------------------------------------------------*/

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a top row with Back at x 0, Save at 105 and Logout at 289, and the content
        /// panel below it at y 40. WrapContents false keeps the hosted page on a single row, and
        /// AutoSize lets the panel grow to fit it.
        /// </summary>
        private void InitializeComponent()
        {
            buttonLogout = new Button();
            buttonSave = new Button();
            buttonBack = new Button();
            layoutContent = new FlowLayoutPanel();
            SuspendLayout();

            buttonLogout.BackColor = SystemColors.ButtonHighlight;
            buttonLogout.ForeColor = SystemColors.ActiveCaptionText;
            buttonLogout.Location = new Point(289, 0);
            buttonLogout.Name = "buttonLogout";
            buttonLogout.Size = new Size(59, 23);
            buttonLogout.TabIndex = 15;
            buttonLogout.Text = "Logout";
            buttonLogout.UseVisualStyleBackColor = false;
            buttonLogout.Click += OnLogoutClick;

            buttonSave.BackColor = Color.White;
            buttonSave.ForeColor = SystemColors.ActiveCaptionText;
            buttonSave.Location = new Point(105, 0);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(133, 23);
            buttonSave.TabIndex = 17;
            buttonSave.Text = "Speichern";
            buttonSave.UseVisualStyleBackColor = false;
            buttonSave.Click += OnClickSave;

            buttonBack.BackColor = Color.White;
            buttonBack.ForeColor = SystemColors.ActiveCaptionText;
            buttonBack.Location = new Point(0, 0);
            buttonBack.Name = "buttonBack";
            buttonBack.Size = new Size(99, 23);
            buttonBack.TabIndex = 16;
            buttonBack.Text = "Zurück";
            buttonBack.UseVisualStyleBackColor = false;
            buttonBack.Click += OnBackClick;

            layoutContent.AutoSize = true;
            layoutContent.Location = new Point(0, 40);
            layoutContent.Name = "layoutContent";
            layoutContent.Size = new Size(348, 50);
            layoutContent.TabIndex = 18;
            layoutContent.WrapContents = false;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(layoutContent);
            Controls.Add(buttonLogout);
            Controls.Add(buttonSave);
            Controls.Add(buttonBack);
            Name = "NavigationControl";
            Size = new Size(351, 93);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
