/*
 * Signs the user in to the document server and raises OnSuccessfulLogin with the resulting login
 * data. Sign-in works either by restoring a saved session cookie or from a typed URL, user name
 * and password. The host calls InitializeLoginAsync first to fill the fields and try the saved
 * cookie. If that does not log in, the user types credentials and presses Enter or the button, and
 * both lead to LoginAsync. While a login runs, the page is disabled, and errors appear in the red
 * error label.
 */
using ZenreVex.Utilities.WordAddIn.Datamodels;
using ZenreVex.Utilities.WordAddIn.ExtensionMethods;
using ZenreVex.Utilities.WordAddIn.Helpers;
using ZenreVex.Utilities.WordAddIn.Other;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZenreVex.Utilities.WordAddIn.Controls {
    public partial class LoginPage : UserControl {
        /// <summary>
        /// Receives the URL, user name, cookie (only when staying signed in) and the stay-signed-in
        /// flag of a successful login.
        /// </summary>
        public delegate void LoginHandler(LastLoginData loginData);
        public event LoginHandler OnSuccessfulLogin;

        private readonly WordAddinDependencies _dependencies;

        public LoginPage(WordAddinDependencies dependencies) {
            InitializeComponent();

            this._dependencies = dependencies;
            // Clears the designer's placeholder text so no error shows before the first attempt.
            this.labelLoginError.Text = "";

            dependencies.ThemeHandler.StyleUserControl(this);
        }

        /// <summary>
        /// Fills the fields from the last login and always clears the password. With StayLoggedIn
        /// and a saved cookie, it installs that cookie in the given handler and checks the session
        /// with api/v1/self. Without them, it gives the handler an empty container.
        /// </summary>
        public async Task InitializeLoginAsync(LastLoginData loginData, HttpClientHandler httpClientHandler) {
            ControlExtensions.Invoke(this.textBoxUrl, () => this.textBoxUrl.Text = loginData.Url ?? "");
            ControlExtensions.Invoke(this.textBoxUsername, () => this.textBoxUsername.Text = loginData.Username ?? "");
            ControlExtensions.Invoke(this.textBoxPassword, () => this.textBoxPassword.Text = "");
            ControlExtensions.Invoke(this.checkBoxStayLoggedIn, () => this.checkBoxStayLoggedIn.Checked = loginData.StayLoggedIn);

            if (loginData.StayLoggedIn && loginData.Cookie is Cookie savedCookie) {
                // The cookie is rebuilt with an empty path and the host of the saved URL as its
                // domain, so it is sent to that host.
                Cookie httpCookie = new Cookie(savedCookie.Name, savedCookie.Value, "", new Uri(loginData.Url).Host);
                CookieContainer cookieContainer = new CookieContainer();
                cookieContainer.Add(httpCookie);
                httpClientHandler.CookieContainer = cookieContainer;

                try {
                    HttpResponseMessage response = await this._dependencies.HttpClient.GetAsync(loginData.Url + "api/v1/self");
                    string result = await response.Content.ReadAsStringAsync();

                    // Only a success status raises OnSuccessfulLogin. Other status codes end
                    // silently and leave the form for a manual login.
                    if (response.IsSuccessStatusCode) {
                        JsonDocument doc = JsonDocument.Parse(result);
                        // StayLoggedIn is true on this path, so the cookie read back from the
                        // container is saved again. Single throws if the container holds more or
                        // fewer than one cookie for the URL, and that lands in the catch.
                        Cookie cookieToSave = loginData.StayLoggedIn ? cookieContainer.GetCookies(new Uri(loginData.Url)).OfType<Cookie>().Single() : null;
                        LastLoginData newLoginData = new LastLoginData() {
                            Url          = loginData.Url,
                            Username     = loginData.Username,
                            Cookie       = cookieToSave,
                            StayLoggedIn = loginData.StayLoggedIn
                        };

                        this.OnSuccessfulLogin?.Invoke(newLoginData);
                    }
                }
                catch {
                    // Any failure replaces the shared HttpClient with one on a new handler that
                    // lacks the restored cookie.
                    this._dependencies.HttpClient = new HttpClient(new HttpClientHandler());
                }
            }
            else {
                httpClientHandler.CookieContainer = new CookieContainer();
            }
        }

        private void OnLoginInformationChanged(object sender, EventArgs e) {
            // The button is enabled only when all three fields hold non-whitespace text; for
            // example, a password of only spaces keeps it disabled.
            bool loginDisabled = 
                String.IsNullOrWhiteSpace(this.textBoxPassword.Text)   || 
                String.IsNullOrWhiteSpace(this.textBoxUsername.Text)   || 
                String.IsNullOrWhiteSpace(this.textBoxUrl.Text);

            ControlExtensions.Invoke(this.buttonLogin, () => this.buttonLogin.Enabled = !loginDisabled);
        }

        private async void OnKeyUpLoginInformation(object sender, KeyEventArgs e) {
            // Enter in any of the three boxes logs in under the same non-empty rule that governs
            // the button.
            if (
                e.KeyCode == Keys.Return   &&
                !String.IsNullOrWhiteSpace(this.textBoxUrl.Text) &&
                !String.IsNullOrWhiteSpace(this.textBoxUsername.Text) &&
                !String.IsNullOrWhiteSpace(this.textBoxPassword.Text)
            ) { 
                await this.LoginAsync(this.textBoxUrl.Text, this.textBoxUsername.Text, this.textBoxPassword.Text, this.checkBoxStayLoggedIn.Checked);
            }
        }

        private async void OnLoginButtonClicked(object sender, EventArgs e) {
            if (sender == this.buttonLogin) {
                await this.LoginAsync(this.textBoxUrl.Text, this.textBoxUsername.Text, this.textBoxPassword.Text, this.checkBoxStayLoggedIn.Checked);
            }
        }

        private async Task LoginAsync(string url, string username, string password, bool stayLoggedIn) {
            // Adds a missing trailing slash so that the paths appended here and by the other pages
            // form one path; for example, "x" becomes "x/".
            if (!url.EndsWith("/")) {
                url += "/";
            }

            try {
                ControlExtensions.Invoke(this.labelLoginError, () => this.labelLoginError.Text = "");
                ControlExtensions.Invoke(this, () => this.Enabled = false);
                
                LoginInformation loginInformation = new LoginInformation() {
                    Username = username,
                    Password = password
                };

                // Credentials are sent as JSON in the request body, serialized with the same API
                // options the pages use to read responses.
                HttpResponseMessage response = await this._dependencies.HttpClient.PostAsync(url + "authenticate/login-api",
                    new StringContent(JsonSerializer.Serialize<LoginInformation>(loginInformation, JsonHelper.ApiSerializerOptions), Encoding.UTF8, "application/json")
                );

                if (response.IsSuccessStatusCode) {
                    CookieContainer cookieContainer = new CookieContainer();

                    // The session cookie is read from the Set-Cookie headers into a fresh
                    // container keyed by the request URI, so it can be saved.
                    if (response.Headers.TryGetValues("Set-Cookie", out var cookies)) {
                        Uri requestUri = response.RequestMessage.RequestUri;

                        cookies.ToList().ForEach((cookie) => cookieContainer.SetCookies(requestUri, cookie));
                    }
                    
                    // Without stay-signed-in, no cookie is kept. With it, Single requires exactly
                    // one cookie for the URI; otherwise the exception's message appears in the
                    // error label.
                    Cookie cookieToSave = stayLoggedIn ? cookieContainer.GetCookies(response.RequestMessage.RequestUri).OfType<Cookie>().Single() : null;
                    LastLoginData loginData = new LastLoginData() {
                        Url          = url,
                        Username     = username,
                        Cookie       = cookieToSave,
                        StayLoggedIn = stayLoggedIn
                    };

                    // The normalized URL, with its trailing slash, is what the later pages use as
                    // their base.
                    this.OnSuccessfulLogin?.Invoke(loginData);
                }
                else {
                    ControlExtensions.Invoke(this.labelLoginError, () => this.labelLoginError.Text = "Login nicht möglich. Bitte überprüfen Sie die Daten.");
                }
            }
            catch (Exception ex) {
                // Network or parsing errors show their own message, while a rejected login shows
                // the fixed text above.
                ControlExtensions.Invoke(this.labelLoginError, () => this.labelLoginError.Text = ex.Message);
            }
            finally {
                ControlExtensions.Invoke(this, () => this.Enabled = true);
            }
        }
    }
}
