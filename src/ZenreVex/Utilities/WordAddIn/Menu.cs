/*
 * Click handlers for the two ribbon buttons wired up in the designer part. Each one finds the
 * add-in's custom task pane that hosts a TaskPane, switches it to one section, and then shows it.
 */
using System.Linq;
using ZenreVex.Utilities.WordAddIn.Controls;
using Microsoft.Office.Tools.Ribbon;

namespace ZenreVex.Utilities.WordAddIn
{
    public partial class Menu
    {
        /// <summary>
        /// Does nothing if the sender is not a ribbon button or if no custom task pane hosts a
        /// TaskPane. Only the first match that FirstOrDefault finds is used.
        /// </summary>
        private void OnClickButtonShowDocuments(object sender, RibbonControlEventArgs e)
        {
            if (!(sender is RibbonButton _)) return;
            
            var taskPanel = Globals.ThisAddIn.CustomTaskPanes.FirstOrDefault(a => a.Control is TaskPane);
            if (taskPanel == null) {
                return;
            }
            
            if (taskPanel.Control is TaskPane taskPaneControl) {
                taskPaneControl.ShowHideControls(TaskPaneControl.DocumentDefinition);
            }
            
            // The section is switched before the pane is made visible, so the pane appears already
            // showing the document definitions.
            taskPanel.Visible = true;
        }

        /// <summary>
        /// Uses the same lookup and order as the document handler, but selects the text block
        /// section.
        /// </summary>
        private void OnClickButtonShowTextBlocks(object sender, RibbonControlEventArgs e)
        {
            if (!(sender is RibbonButton _)) return;
            
            var taskPanel = Globals.ThisAddIn.CustomTaskPanes.FirstOrDefault(a => a.Control is TaskPane);
            if (taskPanel == null) {
                return;
            }
            
            if (taskPanel.Control is TaskPane taskPaneControl) {
                taskPaneControl.ShowHideControls(TaskPaneControl.TextBlock);
            }
            
            taskPanel.Visible = true;
        }
    }
}
