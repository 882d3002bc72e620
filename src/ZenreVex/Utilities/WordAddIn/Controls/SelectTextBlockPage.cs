/*
 * Lets the user pick a text block from the server, identified by its file name, and passes a
 * downloaded copy to listeners of TextBlockSelected. On load the page fetches the text-block list,
 * sorts it by FileName and fills the list box. Typing in the filter box then narrows that cached
 * list locally. A double-click closes all open Word documents and downloads the block. It stores
 * the file in a folder named after the file name inside the local textblocks folder, and refuses
 * names that resolve outside that folder. The empty filter box shows a gray placeholder, which the
 * filter treats as no text.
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
	public partial class SelectTextBlockPage : UserControl
	{
		private const string _filterPlaceholder = "Filtern...";
		private readonly LastLoginData _lastLoginData;
		private readonly WordAddinDependencies _dependencies;

		public delegate void TextBlockSelectedHandler(TextBlock selectedTextBlock, string saveFilePath);
		public event TextBlockSelectedHandler TextBlockSelected;
		/// <summary>
		/// Cached, FileName-sorted list. Filtering only reads it and never fetches again.
		/// </summary>
		private List<TextBlock> _textBlocks = new List<TextBlock>();

		public SelectTextBlockPage(LastLoginData lastLoginData, WordAddinDependencies dependencies)
		{
			InitializeComponent();
			_lastLoginData = lastLoginData;
			_dependencies = dependencies;
			_dependencies.ThemeHandler.StyleUserControl(this);
			// Starts the filter box in its placeholder state. The resulting TextChanged event
			// shows the still-empty list.
			OnLeaveFilterBox(filterBox, new EventArgs());
		}

		private async void OnLoadPage(object sender, EventArgs e)
		{
			try
			{
				var response = await _dependencies.HttpClient.GetAsync(_lastLoginData.Url + "api/v1/documents/definitions/text-blocks");
				response.EnsureSuccessStatusCode();
				var content = await response.Content.ReadAsStringAsync();

				_textBlocks = JsonSerializer.Deserialize<List<TextBlock>>(content, JsonHelper.ApiSerializerOptions);
				_textBlocks = _textBlocks.OrderBy(block => block.FileName).ToList();

				// set values for data bind
				ControlExtensions.Invoke(listBoxTextBlocks, delegate (ListBox lb)
				{
					// Items stay TextBlock objects so the double-click handler can cast
					// SelectedItem back. The list only displays FileName.
					lb.DisplayMember = nameof(TextBlock.FileName);
					lb.Items.Clear();
					lb.Items.AddRange(_textBlocks.ToArray());
				});
			}
			catch (Exception ex)
			{
				MessageBox.Show("Beim Laden der Textbausteine ist folgender Fehler aufgetreten:\n\n" + ex.Message, "Fehler bei Datenanfrage", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private async void OnDoubleClickTextBlockList(object sender, EventArgs e)
		{
			// get selected element and verify it
			if (!(sender is ListBox listBox) || !(listBox.SelectedItem is TextBlock selectedTextBlock))
				return;

			try
			{
				// Disabling the page blocks further double-clicks and filter input until the
				// finally block re-enables it.
				ControlExtensions.Invoke(this, () => this.Enabled = false);

				// close all open Word documents
				if (Globals.ThisAddIn.Application.Documents.Count > 0)
					Globals.ThisAddIn.Application.Documents.Close();

				// The response status is checked only after the path check below. An unusable file
				// name is therefore reported before any HTTP error.
				using var response = await _dependencies.HttpClient.GetAsync(_lastLoginData.Url +  "api/v1/documents/definitions/download-text-block/" + selectedTextBlock.FileName);

				// GetFullPath normalizes the base path, so the prefix comparison below sees it in
				// the same form as the resolved target.
				string baseDirectoryPath = Path.GetFullPath(Path.Combine(Environment.GetFolderPath(
						Environment.SpecialFolder.LocalApplicationData),
						"ZenreVex",
						"Word",
						"textblocks"
					));

				string directoryPath = Path.GetFullPath(Path.Combine(baseDirectoryPath, $"{selectedTextBlock.FileName}"));

				// Requiring the base path plus a separator as the prefix keeps the target strictly
				// inside textblocks. A FileName of "..\x" resolves to ...\Word\x and is rejected.
				// "..\textblocks2\x" would pass a plain prefix test but fails here. An empty
				// FileName resolves to the base itself and also fails. The comparison ignores
				// case, as Windows paths do.
				if (!directoryPath.StartsWith(baseDirectoryPath.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
					throw new InvalidOperationException("Ungültiger Dateiname des Textbausteins: " + selectedTextBlock.FileName);

				response.EnsureSuccessStatusCode();
				Directory.CreateDirectory(directoryPath);
				// A random name per download, so selecting the same block twice gives two separate
				// files.
				var filePath = Path.Combine(directoryPath, Path.GetRandomFileName() + ".docx");

				using var contentStream = response.Content.ReadAsStreamAsync().Result;
				using (FileStream fileStream = new FileStream(filePath, FileMode.CreateNew, FileAccess.Write))
				{
					await contentStream.CopyToAsync(fileStream);
				}

				// Raised only after the file stream is disposed, so the written file is complete.
				TextBlockSelected?.Invoke(selectedTextBlock, filePath);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Bei der Anfrage des Inhalts des ausgewählten Textbausteins ist folgender Fehler aufgetreten:\n\n" + ex.Message, "Fehler bei Datenanfrage", MessageBoxButtons.OK, MessageBoxIcon.Error);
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

			// Both sides are lower-cased, so "brief" matches "Briefkopf.docx".
			var filter = filterBox.Text == _filterPlaceholder ? "" : filterBox.Text.ToLower();
			var filteredTextBlocks = !string.IsNullOrWhiteSpace(filter) ? _textBlocks.Where(block => block.FileName.ToLower().Contains(filter)) : _textBlocks;

			ControlExtensions.Invoke(listBoxTextBlocks, (ListBox listBox) => {
				listBox.Items.Clear();
				listBox.Items.AddRange(filteredTextBlocks.ToArray());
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
