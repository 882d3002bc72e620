/*
 * Hosts the add-in's task pane and switches it between the login page and the two navigation
 * controls. A shared WordAddinDependencies object carries the theme handler and the HttpClient to
 * every page. The HttpClient is replaced when the pane loads and again on logout. After the login
 * page reports success, the login data is written to a settings file, the navigation controls are
 * created, and one of them is shown according to VisibleControl. Logout disposes those controls,
 * stores the data without the password and puts the login page back.
 */
using ZenreVex.Utilities.WordAddIn.ExtensionMethods;
using ZenreVex.Utilities.WordAddIn.Datamodels;
using ZenreVex.Utilities.WordAddIn.Other;
using System;
using System.Net.Http;
using System.Text.Json;
using System.Windows.Forms;
using System.IO;
using System.Text.Json.Serialization;

namespace ZenreVex.Utilities.WordAddIn.Controls
{
	public partial class TaskPane: UserControl
	{
		/// <summary>
		/// Set even while logged out, so a choice made before login is applied once the navigation
		/// controls are created.
		/// </summary>
		public TaskPaneControl VisibleControl { get; private set; }
		private readonly WordAddinDependencies _dependencies;
		private readonly LoginPage _loginPage;
		private DocumentDefinitionNavigationControl documentDefinitionsNavigationControl;
		private TextBlockNavigationControl textBlockNavigationControl;

		/// <summary>
		/// A single file named "settings" that holds the JSON-serialized LastLoginData.
		/// </summary>
		private readonly string _settingsPath = Path.Combine(Environment.GetFolderPath(
						Environment.SpecialFolder.LocalApplicationData),
						"ZenreVex",
						"Word",
						"settings"
					);

		public TaskPane()
		{
			InitializeComponent();

			// OnLoadTaskPane replaces this client with one built on a handler, and that handler is
			// also passed to the login page.
			_dependencies = new WordAddinDependencies(new WordAddinThemeHandler(), new HttpClient());

			_loginPage = new LoginPage(_dependencies);
			_loginPage.OnSuccessfulLogin += OnSuccessfulLogin;
			layoutContent.Controls.Add(_loginPage);

			_dependencies.ThemeHandler.StyleUserControl(this);
			BackColor = _dependencies.ThemeHandler.AddinBackgroundColor;
		}

		/// <summary>
		/// Only the two known values change visibility. Controls that are null (before login or
		/// after logout) are skipped, and any other value just records the choice.
		/// </summary>
		public void ShowHideControls(TaskPaneControl taskPaneControl)
		{
			VisibleControl = taskPaneControl;

			if (VisibleControl == TaskPaneControl.DocumentDefinition)
			{
				if (documentDefinitionsNavigationControl != null) ControlExtensions.Invoke(documentDefinitionsNavigationControl, () => documentDefinitionsNavigationControl.Show());
				if (textBlockNavigationControl != null) ControlExtensions.Invoke(textBlockNavigationControl, () => textBlockNavigationControl.Hide());
			}
			else if(VisibleControl == TaskPaneControl.TextBlock)
			{
				if (documentDefinitionsNavigationControl != null) ControlExtensions.Invoke(documentDefinitionsNavigationControl, () => documentDefinitionsNavigationControl.Hide());
				if (textBlockNavigationControl != null) ControlExtensions.Invoke(textBlockNavigationControl, () => textBlockNavigationControl.Show());
			}
		}

		private async void OnLoadTaskPane(object sender, EventArgs e)
		{
			try
			{
				var httpClientHandler = new HttpClientHandler();
				// The same handler instance goes to InitializeLoginAsync together with the client
				// built on it.
				_dependencies.HttpClient = new HttpClient(httpClientHandler);

				var loginData = LoadLastLoginData();

				await _loginPage.InitializeLoginAsync(loginData, httpClientHandler);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Fehler beim Starten des ZenreVex Word-Addins:\n\n" + ex.Message, "Addin Initialisierungsfehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void OnSuccessfulLogin(LastLoginData loginData)
		{
			SaveLastLoginData(loginData);

			// The login page is only removed here, not disposed, because OnLogout adds the same
			// instance back.
			ControlExtensions.Invoke(layoutContent, () => layoutContent.Controls.Clear());

			documentDefinitionsNavigationControl = new DocumentDefinitionNavigationControl(loginData, _dependencies);

			// login/logout kontroll handling
			documentDefinitionsNavigationControl.Logout += OnLogout;
			ControlExtensions.Invoke(layoutContent, () => layoutContent.Controls.Add(documentDefinitionsNavigationControl));

			textBlockNavigationControl = new TextBlockNavigationControl(loginData, _dependencies);
			textBlockNavigationControl.Logout += OnLogout;
			ControlExtensions.Invoke(layoutContent, () => layoutContent.Controls.Add(textBlockNavigationControl));

			// Re-applies the view last requested through ShowHideControls now that both controls
			// exist.
			ShowHideControls(VisibleControl);
		}

		private void OnLogout(LastLoginData loginData)
		{
			// Detaching first removes this pane from the controls' Logout lists before they are
			// disposed and released. A later login creates fresh controls.
			documentDefinitionsNavigationControl.Logout -= OnLogout;
			documentDefinitionsNavigationControl.Dispose();
			documentDefinitionsNavigationControl = null;
			textBlockNavigationControl.Logout -= OnLogout;
			textBlockNavigationControl.Dispose();
			textBlockNavigationControl = null;

			// logout speichert alles außer dem Passwort
			var logoutLoginData = new LastLoginData()
			{
				Url = loginData.Url,
				Username = loginData.Username,
			};

			// Overwrites the file saved at login, so the next load prefills only the URL and user
			// name.
			SaveLastLoginData(logoutLoginData);

			// Token löschen durch neuen HttpClient
			_dependencies.HttpClient.Dispose();
			_dependencies.HttpClient = new HttpClient();

			ControlExtensions.Invoke(layoutContent, () => {
				layoutContent.Controls.Clear();
				layoutContent.Controls.Add(_loginPage);
			});
		}

		private LastLoginData LoadLastLoginData()
		{
			if (File.Exists(_settingsPath))
			{
				var serializedSettings = File.ReadAllText(_settingsPath);
				// Uses default serializer options, the same as SaveLastLoginData, so the
				// properties round-trip. A missing file yields an empty LastLoginData instead.
				return JsonSerializer.Deserialize<LastLoginData>(serializedSettings);
			}

			return new LastLoginData();
		}

		private void SaveLastLoginData(LastLoginData loginData)
		{
			var serializedSettings = JsonSerializer.Serialize(loginData);

			// Creates the Word folder on the first save. WriteAllText replaces any earlier
			// content.
			Directory.CreateDirectory(Path.GetDirectoryName(_settingsPath));
			File.WriteAllText(_settingsPath, serializedSettings);
		}
	}
}
