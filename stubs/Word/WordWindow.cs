// Stand-in for Word's window: a ribbon row built from the add-in's ribbons, a document area that is the
// Word object model the add-in calls (see WordApplication.cs), and a side panel for custom task panes.
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using ApplicationFactory = Microsoft.Office.Tools.Word.ApplicationFactory;

namespace WordStandIn
{
    public sealed class WordWindow : Form, IServiceProvider
    {
        private readonly TabControl _ribbon = new TabControl { Dock = DockStyle.Top, Height = 110 };
        private readonly Panel _taskPaneArea = new Panel { Dock = DockStyle.Right, Width = 500, Visible = false };

        public TextBox DocumentArea { get; } = new TextBox
        {
            Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical, AllowDrop = true, Enabled = false,
            Font = new Font(FontFamily.GenericSerif, 12F)
        };

        public WordApplication Application { get; }
        public ApplicationFactory Factory { get; } = new ApplicationFactory();

        public WordWindow(Type addInType)
        {
            Text = "Word";
            Size = new Size(1350, 950);
            Application = new WordApplication(this);
            DocumentArea.DragOver += (sender, e) => e.Effect = e.Data.GetDataPresent(DataFormats.Text) ? DragDropEffects.Copy : DragDropEffects.None;
            DocumentArea.DragDrop += OnDocumentDrop;
            Controls.Add(DocumentArea);
            Controls.Add(_taskPaneArea);
            Controls.Add(_ribbon);

            Factory.CustomTaskPanes.PaneAdded += (sender, pane) => pane.VisibleChanged += (s, e) => ShowTaskPane(pane);
            var addIn = (IEntryPoint)Activator.CreateInstance(addInType, Factory, this);
            addIn.Initialize();
            addIn.FinishInitialization();
            foreach (RibbonBase ribbon in Factory.GetRibbonFactory().Ribbons)
            {
                foreach (RibbonTab tab in ribbon.Tabs)
                {
                    _ribbon.TabPages.Add(CreateTabPage(tab));
                }
            }
        }

        public new object GetService(Type serviceType) => serviceType == typeof(Microsoft.Office.Interop.Word.Application) ? Application : null;

        private static TabPage CreateTabPage(RibbonTab tab)
        {
            var page = new TabPage(tab.Label) { Name = tab.Name };
            var groups = new FlowLayoutPanel { Dock = DockStyle.Fill };
            foreach (RibbonGroup group in tab.Groups)
            {
                var box = new GroupBox { Text = group.Label, Name = group.Name, Size = new Size(150, 80) };
                foreach (RibbonButton item in group.Items)
                {
                    // Ribbon buttons become ordinary buttons in fixed-size group boxes, and
                    // ControlSize is ignored, whereas Office sizes a ribbon button by it.
                    var button = new Button
                    {
                        Text = item.Label, Name = item.Name, Image = item.ShowImage ? item.Image : null,
                        TextImageRelation = TextImageRelation.ImageAboveText, Dock = DockStyle.Fill
                    };
                    button.Click += (sender, e) => item.PerformClick();
                    box.Controls.Add(button);
                }
                groups.Controls.Add(box);
            }
            page.Controls.Add(groups);
            return page;
        }

        private void ShowTaskPane(CustomTaskPane pane)
        {
            if (pane.Visible && !_taskPaneArea.Controls.Contains(pane.Control))
            {
                pane.Control.Dock = DockStyle.Fill;
                _taskPaneArea.Controls.Add(pane.Control);
            }
            // All panes share one side area, whose visibility follows whichever pane changed last;
            // in Office each custom task pane is shown as its own pane.
            _taskPaneArea.Visible = pane.Visible;
        }

        /// <summary>Inserts the dropped text at the drop point and selects it, as Word does.</summary>
        private void OnDocumentDrop(object sender, DragEventArgs e)
        {
            var text = (string)e.Data.GetData(DataFormats.Text);
            var point = DocumentArea.PointToClient(new Point(e.X, e.Y));
            int index = DocumentArea.GetCharIndexFromPosition(point);
            Point last = DocumentArea.GetPositionFromCharIndex(Math.Max(0, DocumentArea.TextLength - 1));
            if (point.Y > last.Y + DocumentArea.Font.Height || (index == DocumentArea.TextLength - 1 && point.X > last.X))
            {
                index = DocumentArea.TextLength;
            }
            DocumentArea.Select(index, 0);
            Application.Text = text;
            DocumentArea.Focus();
        }
    }
}
