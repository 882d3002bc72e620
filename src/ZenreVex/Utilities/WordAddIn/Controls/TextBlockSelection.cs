/*
 * Shows text blocks sorted by file name in a list that a filter box narrows by case-insensitive
 * substring match. The box shows a grey placeholder while it is empty and unfocused. The list is
 * filled only by OnFilterChanged, which runs whenever the box's text changes, including when the
 * placeholder is set or cleared. Dragging the one selected entry with the left button copies an
 * include tag for its file name as text.
 */
using ZenreVex.Utilities.WordAddIn.Datamodels;
using ZenreVex.Utilities.WordAddIn.ExtensionMethods;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZenreVex.Utilities.WordAddIn.Controls
{
    public partial class TextBlockSelection : UserControl
    {
        private const string _filterPlaceholder = "Filtern...";
        private readonly List<TextBlock> _textBlocks;

        public TextBlockSelection(IEnumerable<TextBlock> textBlocks)
        {
            InitializeComponent();

            // Must be set before the next call, because showing the placeholder fires
            // OnFilterChanged, which reads this list.
            _textBlocks = textBlocks.OrderBy(block => block.FileName).ToList();

            // The box starts empty, so this sets the placeholder, and its TextChanged event fills
            // the list with every block.
            OnLeaveFilterBox(filterBox, new System.EventArgs());
            textBlockListBox.DisplayMember = nameof(TextBlock.FileName);
        }

        private void OnListBoxMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left
                && sender == textBlockListBox
                && textBlockListBox.SelectedItems.Count == 1
                && textBlockListBox.SelectedItem is TextBlock textBlock)
            {
                // DoDragDrop runs until the drop ends, and the dragged data is the built string,
                // so targets receive it as plain text.
                textBlockListBox.DoDragDrop(BuildTextBlock(textBlock), DragDropEffects.Copy);
            }
        }

        private void OnFilterChanged(object sender, System.EventArgs e)
        {
            if (sender != filterBox)
                return;

            // Placeholder text counts as no filter. Otherwise both sides are lower-cased, so "Ab"
            // matches "myabc".
            var filter = filterBox.Text == _filterPlaceholder
                ? ""
                : filterBox.Text.ToLower();

            // Where keeps the sorted order of _textBlocks.
            var filteredTextBlocks = !string.IsNullOrWhiteSpace(filter)
                ? _textBlocks.Where(block => block.FileName.ToLower().Contains(filter))
                : _textBlocks;

            textBlockListBox.Invoke(listBox =>
            {
                listBox.Items.Clear();
                listBox.Items.AddRange(filteredTextBlocks.ToArray());
            });
        }

        private void OnEnterFilterBox(object sender, System.EventArgs e)
        {
            if (sender != filterBox)
                return;

            if (filterBox.Text == _filterPlaceholder)
            {
                // Clearing the placeholder fires OnFilterChanged with an empty filter, so the full
                // list stays visible.
                ControlExtensions.Invoke(filterBox, () => filterBox.Text = "");
            }

            ControlExtensions.Invoke(filterBox, () => filterBox.ForeColor = System.Drawing.Color.Black);
        }

        private void OnLeaveFilterBox(object sender, System.EventArgs e)
        {
            if (sender != filterBox)
                return;

            // Filter text that is not blank stays in black after focus leaves.
            if (string.IsNullOrWhiteSpace(filterBox.Text))
            {
                ControlExtensions.Invoke(filterBox, () =>
                {
                    filterBox.Text = _filterPlaceholder;
                    filterBox.ForeColor = System.Drawing.Color.Gray;
                });
            }
        }

        private string BuildTextBlock(TextBlock textBlock)
            => $"<# <ZenreVexIncludeFile Filename=\"{textBlock.FileName}\" /> #>";
    }
}
