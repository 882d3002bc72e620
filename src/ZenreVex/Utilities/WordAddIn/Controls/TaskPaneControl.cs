/*
 * Identifies the two task pane controls, document definition and text block.
 */
namespace ZenreVex.Utilities.WordAddIn.Controls
{
    public enum TaskPaneControl
    {
        DocumentDefinition,
        TextBlock
    }
}
