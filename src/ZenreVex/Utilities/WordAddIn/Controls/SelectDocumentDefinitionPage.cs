/*
 * Lets the user pick a document template from the server and passes a downloaded copy to whoever
 * listens. When the page loads, it fetches all definitions with their data sources, sorts them by
 * name and fills the list. The filter box then narrows that cached list on every keystroke without
 * another request. A double-click downloads the chosen template into a folder for that definition
 * under the local application data and raises DocumentDefinitionSelected with the saved path. The
 * filter box shows a gray placeholder whenever it is empty and unfocused, and the filter code
 * treats that placeholder as no filter.
 */
using ZenreVex.Utilities.WordAddIn.ExtensionMethods;
using ZenreVex.Utilities.WordAddIn.Datamodels;
using ZenreVex.Utilities.WordAddIn.Other;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Windows.Forms;
using ZenreVex.Utilities.WordAddIn.Helpers;

namespace ZenreVex.Utilities.WordAddIn.Controls
{
	public partial class SelectDocumentDefinitionPage : UserControl
	{
		/// <summary>
		/// Shown in the filter box when it is empty and unfocused. OnFilterChanged compares against
		/// this exact text, so typing "Filtern..." by hand also counts as no filter.
		/// </summary>
		private const string _filterPlaceholder = "Filtern...";
		private readonly LastLoginData _lastLoginData;
		private readonly WordAddinDependencies _dependencies;

		public delegate void DocumentDefinitionSelectedHandler(DocumentDefinition selectedDocumentDefinition, string saveFilePath);
		public event DocumentDefinitionSelectedHandler DocumentDefinitionSelected;
		/// <summary>
		/// Holds the full, name-sorted list from the last successful load. It starts empty, so
		/// filtering before the load finishes shows an empty list.
		/// </summary>
		private List<DocumentDefinition> _documentDefinitions = new List<DocumentDefinition>();

		public SelectDocumentDefinitionPage(LastLoginData lastLoginData, WordAddinDependencies dependencies)
		{
			InitializeComponent();
			_lastLoginData = lastLoginData;
			_dependencies = dependencies;
			_dependencies.ThemeHandler.StyleUserControl(this);
			// Puts the placeholder into the still-empty filter box. Setting the text also fires
			// OnFilterChanged, which treats the placeholder as an empty filter.
			OnLeaveFilterBox(filterBox, new EventArgs());
		}

		private async void OnLoadPage(object sender, EventArgs e)
		{
			try
			{
				var response = await _dependencies.HttpClient.GetAsync(_lastLoginData.Url + "api/v1/documents/definitions?includeDataSources=true");
				response.EnsureSuccessStatusCode();
				var content = await response.Content.ReadAsStringAsync();

				_documentDefinitions = JsonSerializer.Deserialize<List<DocumentDefinition>>(content, JsonHelper.ApiSerializerOptions);
				// Sorted once here; filtering keeps this order because Where preserves it.
				_documentDefinitions = _documentDefinitions.OrderBy(def => def.Name).ToList();

				// set values for data bind
				ControlExtensions.Invoke(listBoxDocuments, delegate (ListBox lb)
				{
					// The list shows each definition's Name while the items stay
					// DocumentDefinition objects, which the double-click handler casts
					// SelectedItem back to.
					lb.DisplayMember = nameof(DocumentDefinition.Name);
					lb.Items.Clear();
					lb.Items.AddRange(_documentDefinitions.ToArray());
				});
			}
			catch (Exception ex)
			{
				MessageBox.Show("Beim Laden der Dokumentenvorlagen ist folgender Fehler aufgetreten:\n\n" + ex.Message, "Fehler bei Datenanfrage", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private async void OnDoubleClickDocumentDefinitionList(object sender, EventArgs e)
		{
			// get selected element and verify it
			if (!(sender is ListBox listBox) || !(listBox.SelectedItem is DocumentDefinition selectedDefinition))
				return;

			try
			{
				// Disables the whole page so a second double-click cannot start another download
				// while this one awaits. The finally block re-enables it after both success and
				// error.
				ControlExtensions.Invoke(this, () => this.Enabled = false);

				// close all open Word documents
				if (Globals.ThisAddIn.Application.Documents.Count > 0)
					Globals.ThisAddIn.Application.Documents.Close();

				using var response = await _dependencies.HttpClient.GetAsync($"{_lastLoginData.Url}api/v1/documents/definitions/{selectedDefinition.Id}/download-template");
				response.EnsureSuccessStatusCode();

				// Each template gets its own folder named by its Id, for example
				// ...\ZenreVex\Word\DocumentTemplates\42. A random file name inside it means
				// repeated downloads of the same template create new files.
				string directoryPath = Path.Combine(Environment.GetFolderPath(
						Environment.SpecialFolder.LocalApplicationData),
						"ZenreVex",
						"Word",
						"DocumentTemplates",
						$"{selectedDefinition.Id}"
					);

				Directory.CreateDirectory(directoryPath);
				var filePath = Path.Combine(directoryPath, Path.GetRandomFileName() + ".docx");

				using var contentStream = response.Content.ReadAsStreamAsync().Result;
				// CreateNew throws if the file already exists instead of overwriting it.
				using (FileStream fileStream = new FileStream(filePath, FileMode.CreateNew, FileAccess.Write))
				{
					await contentStream.CopyToAsync(fileStream);
				}

				// Raised only after the file stream is closed, so the subscriber receives a
				// complete file.
				DocumentDefinitionSelected?.Invoke(selectedDefinition, filePath);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Bei der Anfrage des Inhalts der ausgewählten Dokumentenvorlage ist folgender Fehler aufgetreten:\n\n" + ex.Message, "Fehler bei Datenanfrage", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				ControlExtensions.Invoke(this, () => this.Enabled = true);
			}
		}

		private void OnFilterChanged(object sender, EventArgs e)
		{
			if (sender != filterBox)
				return;

			// Lower-casing both sides makes the match case-insensitive, so "ver" matches
			// "Vertrag".
			var filter = filterBox.Text == _filterPlaceholder ? "" : filterBox.Text.ToLower();
			var filteredDefinitions = !string.IsNullOrWhiteSpace(filter) ? _documentDefinitions.Where(def => def.Name.ToLower().Contains(filter)) : _documentDefinitions;

			ControlExtensions.Invoke(listBoxDocuments, (ListBox listBox) => {
				listBox.Items.Clear();
				listBox.Items.AddRange(filteredDefinitions.ToArray());
			});
		}

		private void OnEnterFilterBox(object sender, EventArgs e)
		{
			if (sender != filterBox)
				return;

			if (filterBox.Text == _filterPlaceholder)
				ControlExtensions.Invoke(filterBox, () => filterBox.Text = "");

			ControlExtensions.Invoke(filterBox, () => filterBox.ForeColor = Color.Black);
		}

		private void OnLeaveFilterBox(object sender, EventArgs e)
		{
			if (sender != filterBox)
				return;

			if (string.IsNullOrWhiteSpace(filterBox.Text))
				ControlExtensions.Invoke(filterBox, () => {
					filterBox.Text = _filterPlaceholder;
					filterBox.ForeColor = Color.Gray;
				});
		}
	}
}
