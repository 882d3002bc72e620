/*
 * Bundles the theme handler and HTTP client into one object that can be passed around; the theme
 * handler is fixed at construction, while HttpClient can be replaced later.
 */
using System.Net.Http;

namespace ZenreVex.Utilities.WordAddIn.Other
{
    public sealed class WordAddinDependencies
    {
        public WordAddinThemeHandler ThemeHandler { get; }
        public HttpClient HttpClient { get; set; }

        public WordAddinDependencies(WordAddinThemeHandler themeHandler, HttpClient httpClient)
        {
            ThemeHandler = themeHandler;
            HttpClient = httpClient;
        }
    }
}
