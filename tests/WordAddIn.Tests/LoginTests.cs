/*
 * These xUnit tests cover signing in through the task pane against the server at ServerUrl, using
 * a settings folder from UseDataFolder. That folder is fetched anew for each test, since xUnit
 * builds a new instance per test. Fill, Content and SignedIn are internal helpers that other test
 * classes can reuse; SignedIn signs in as anna and waits until the template list replaces the
 * login page. The tests cover field validation, a wrong password, an unreachable server, staying
 * signed in through a saved cookie, prefilled fields without that cookie, and signing out.
 */
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Windows.Forms;
using Xunit;
using ZenreVex.Utilities.WordAddIn.Controls;
using ZenreVex.Utilities.WordAddIn.Datamodels;
using static WordAddIn.Tests.WordHost;

namespace WordAddIn.Tests
{
    public class LoginTests
    {
        private readonly string _settingsFolder;

        public LoginTests()
        {
            Start();
            _settingsFolder = UseDataFolder();
        }

        /// <summary>
        /// The current view is read as the first control of layoutContent, where the login page and
        /// the page that replaces it are placed.
        /// </summary>
        internal static Control Content(TaskPane taskPane) => Ui(() => Get<FlowLayoutPanel>(taskPane, "layoutContent").Controls[0]);

        internal static LoginPage Fill(TaskPane taskPane, string url, string user, string password, bool stay = false)
        {
            var page = (LoginPage)Content(taskPane);
            Ui(() =>
            {
                Get<TextBox>(page, "textBoxUrl").Text = url;
                Get<TextBox>(page, "textBoxUsername").Text = user;
                Get<TextBox>(page, "textBoxPassword").Text = password;
                Get<CheckBox>(page, "checkBoxStayLoggedIn").Checked = stay;
            });
            return page;
        }

        /// <summary>Signs anna in on the given task pane, or on a new one.</summary>
        internal static TaskPane SignedIn(bool stay = false, TaskPane taskPane = null)
        {
            taskPane ??= Show(() => new TaskPane());
            // This only succeeds if anna with password geheim is a user known to the server.
            var button = Get<Button>(Fill(taskPane, ServerUrl, "anna", "geheim", stay), "buttonLogin");
            Ui(() => button.PerformClick());
            WaitFor(() => Content(taskPane) is DocumentDefinitionNavigationControl, "the template list after sign-in");
            return taskPane;
        }

        /// <summary>
        /// The add-in keeps its last login as JSON in a file named settings, and reading it as
        /// LastLoginData lets the tests check Url, Username and Cookie.
        /// </summary>
        private LastLoginData Settings() => JsonSerializer.Deserialize<LastLoginData>(File.ReadAllText(Path.Combine(_settingsFolder, "settings")));

        [Fact]
        public void Sign_in_takes_all_three_fields_and_reports_a_wrong_password_and_an_unreachable_server()
        {
            var taskPane = Show(() => new TaskPane());
            // A password of a single space leaves the button disabled, so input made only of
            // blanks counts as empty.
            var page = Fill(taskPane, ServerUrl, "anna", " ");
            var button = Get<Button>(page, "buttonLogin");
            var error = Get<Label>(page, "labelLoginError");
            Assert.False(Ui(() => button.Enabled));

            Fill(taskPane, ServerUrl, "anna", "falsch");
            Assert.True(Ui(() => button.Enabled));
            Ui(() => button.PerformClick());
            WaitFor(() => error.Text == "Login nicht möglich. Bitte überprüfen Sie die Daten.", "the wrong-password message");

            // Port 1 on the loopback address serves as an unreachable server; the error must
            // differ from the wrong-password text, and the page must be enabled again afterwards.
            Fill(taskPane, "http://127.0.0.1:1", "anna", "geheim");
            Ui(() => button.PerformClick());
            WaitFor(() => error.Text != "" && page.Enabled, "the connection error");
            Assert.NotEqual("Login nicht möglich. Bitte überprüfen Sie die Daten.", Ui(() => error.Text));

            Fill(taskPane, ServerUrl, "anna", "geheim");
            Ui(() => Call(page, "OnKeyUpLoginInformation", Get<TextBox>(page, "textBoxPassword"), new KeyEventArgs(Keys.Return)));
            WaitFor(() => Content(taskPane) is DocumentDefinitionNavigationControl, "the template list after Enter");
            Assert.Equal(ServerUrl + "/", Settings().Url);
        }

        [Fact]
        public void Staying_signed_in_keeps_the_cookie_and_the_next_start_signs_in_by_itself()
        {
            SignedIn(stay: true);
            Assert.NotNull(Settings().Cookie);

            // A new pane reads the saved cookie and signs in without input, which also requires
            // the server to still accept that session.
            var next = Show(() => new TaskPane());
            WaitFor(() => Content(next) is DocumentDefinitionNavigationControl, "the automatic sign-in");
        }

        [Fact]
        public void Without_staying_signed_in_the_next_start_fills_in_url_and_user_only()
        {
            SignedIn(stay: false);
            Assert.Null(Settings().Cookie);

            // Without a saved cookie, a new pane fills in URL and user but leaves the password
            // empty.
            var page = (LoginPage)Content(Show(() => new TaskPane()));
            Assert.Equal(new[] { ServerUrl + "/", "anna", "" },
                Ui(() => new[] { "textBoxUrl", "textBoxUsername", "textBoxPassword" }.Select(box => Get<TextBox>(page, box).Text).ToArray()));
        }

        [Fact]
        public void Sign_out_returns_to_the_sign_in_page_and_forgets_the_cookie()
        {
            var taskPane = SignedIn(stay: true);
            Ui(() => Get<Button>(Content(taskPane), "buttonLogout").PerformClick());

            Assert.IsType<LoginPage>(Content(taskPane));
            var settings = Settings();
            // Signing out keeps the URL and user in the settings but clears the cookie.
            Assert.Equal((ServerUrl + "/", "anna", null), (settings.Url, settings.Username, settings.Cookie));

            // Signing in again on the same pane shows that the login page still works after
            // sign-out.
            SignedIn(taskPane: taskPane);
        }
    }
}
