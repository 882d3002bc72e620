/*
 * Reads the current user's Office UI theme number from the registry once, in the constructor, and
 * maps it to a colour set, using a default when the number is unknown. Styling then walks a user
 * control's private fields by reflection and recolours its labels, check boxes and link labels. A
 * colour the theme leaves null keeps the control's existing value. Later theme changes are not
 * picked up by an existing instance.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZenreVex.Utilities.WordAddIn.ExtensionMethods;
using Microsoft.Win32;

namespace ZenreVex.Utilities.WordAddIn.Other
{
    public sealed class WordAddinThemeHandler
    {
        private const string _officeCommonKey = @"Software\Microsoft\Office\16.0\Common";
        private const string _officeThemeValueName = "UI Theme";

        /// <summary>
        /// Id -1 is not a key in SupportedThemes. _defaultAddinBackgroundColor is static, so it is
        /// already set when this instance initializer runs, even though it is declared further
        /// down.
        /// </summary>
        private readonly WordTheme DefaultTheme = new WordTheme(-1) { AddinBackgroundColor = _defaultAddinBackgroundColor };

        /// <summary>
        /// Keyed by Id through ToDictionary, so a duplicate Id would throw during construction.
        /// Only theme 4 sets label and link colours; the others set only the background.
        /// </summary>
        private readonly ReadOnlyDictionary<int, WordTheme> SupportedThemes = new ReadOnlyDictionary<int, WordTheme>(new List<WordTheme>
        {
            new WordTheme(0) { AddinBackgroundColor = Color.FromArgb(235, 235, 235) },
            
            // Office Color Scheme Dark Gray
            new WordTheme(3) { AddinBackgroundColor = Color.FromArgb(102, 102, 102) },
            
            // Office Color Scheme Black
            new WordTheme(4)
            {
                AddinBackgroundColor = Color.FromArgb(000, 000, 000),
                LabelForeColor = Color.FromArgb(255, 255, 255),
                LinkColor = Color.LightBlue,
            },
            
            new WordTheme(5)
            {
                AddinBackgroundColor = Color.FromArgb(255, 255, 255),
            }
        }.ToDictionary(theme => theme.Id));

        private WordTheme CurrentTheme { get; }

        public Color AddinBackgroundColor => GetAddinBackgroundColor();

        public int ThemeId { get; private set; } = 0;

        public WordAddinThemeHandler()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(_officeCommonKey, false))
            {
                // A missing key gives 0. A present key without the value gives 1, which has no
                // entry and so falls to DefaultTheme. A value that is not an int throws
                // InvalidCastException.
                ThemeId = key == null ? 0 : (int) key.GetValue(_officeThemeValueName, 1);
            }

            // For example, ThemeId 4 selects the black scheme, while 2 selects DefaultTheme.
            CurrentTheme = SupportedThemes.TryGetValue(ThemeId, out WordTheme currentTheme)
                ? currentTheme
                : DefaultTheme;
        }

        public void StyleUserControl(UserControl userControl)
        {
            if (userControl == null) return;
            
            userControl.BackColor = Color.Transparent;

            // With these flags, only fields declared on the runtime type are returned, not private
            // fields of its base classes. Controls not held in such fields stay unstyled.
            FieldInfo[] fieldInfos = userControl.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (FieldInfo fieldInfo in fieldInfos)
            {
                if (typeof(Label).IsAssignableFrom(fieldInfo.FieldType))
                {
                    StyleLabel((Label) fieldInfo.GetValue(userControl));
                }
                if (typeof(CheckBox).IsAssignableFrom(fieldInfo.FieldType))
                {
                    StyleCheckBox((CheckBox) fieldInfo.GetValue(userControl));
                }
                // LinkLabel derives from Label, so a LinkLabel field passes this check and the
                // Label check above, and it is styled twice.
                if (typeof(LinkLabel).IsAssignableFrom(fieldInfo.FieldType))
                {
                    StyleLinkLabel((LinkLabel) fieldInfo.GetValue(userControl));
                }
            }
        }

        public void StyleLabel(Label label)
        {
            ControlExtensions.Invoke(label, () => { label.ForeColor = CurrentTheme.LabelForeColor ?? label.ForeColor; });
        }

        public void StyleCheckBox(CheckBox checkBox)
        {
            ControlExtensions.Invoke(checkBox, () => { checkBox.ForeColor = CurrentTheme.LabelForeColor ?? checkBox.ForeColor; });
        }

        public void StyleLinkLabel(LinkLabel linkLabel)
        {
            ControlExtensions.Invoke(linkLabel, () =>
            {
                linkLabel.ForeColor = CurrentTheme.LabelForeColor ?? linkLabel.ForeColor;
                // Each link colour falls back independently; theme 4 changes LinkColor to
                // LightBlue but keeps the active and visited colours.
                linkLabel.LinkColor = CurrentTheme.LinkColor ?? linkLabel.LinkColor;
                linkLabel.ActiveLinkColor = CurrentTheme.ActiveLinkColor ?? linkLabel.ActiveLinkColor;
                linkLabel.VisitedLinkColor = CurrentTheme.VisitedLinkColor ?? linkLabel.VisitedLinkColor;
            });
        }

        private Color GetAddinBackgroundColor()
        {
            return CurrentTheme.AddinBackgroundColor ?? _defaultAddinBackgroundColor;
        }

        private static readonly Color _defaultAddinBackgroundColor = Color.FromArgb(235, 235, 235);

        /// <summary>
        /// A null colour here means the control's own colour is kept.
        /// </summary>
        private class WordTheme
        {
            public int Id { get; }
            
            public Color? AddinBackgroundColor { get; set; }
            public Color? LabelForeColor { get; set; }
            public Color? LinkColor { get; set; }
            public Color? ActiveLinkColor { get; set; }
            public Color? VisitedLinkColor { get; set; }

            public WordTheme(int id)
            {
                Id = id;
            }
        }
    }
}
