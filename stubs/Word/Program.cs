// Stand-in for Word: opens its window with the add-in loaded, as Word does with a VSTO add-in.
using System;
using System.Windows.Forms;

namespace WordStandIn
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new WordWindow(typeof(ZenreVex.Utilities.WordAddIn.ThisAddIn)));
        }
    }
}
