/*
 * Connects the add-in to its Word host. The constructor puts the factory into Globals, and
 * Initialize then reads it from there to build the task pane collection, so the constructor must
 * run first. Initialize also fetches the host's Application and publishes this instance as
 * Globals.ThisAddIn. On Startup, one task pane titled G-MAV is added to the collection.
 */
using System;
using Microsoft.Office.Tools;
using ZenreVex.Utilities.WordAddIn.Controls;
using Word = Microsoft.Office.Interop.Word;

namespace ZenreVex.Utilities.WordAddIn
{
    public sealed partial class ThisAddIn : AddInBase
    {
        internal CustomTaskPaneCollection CustomTaskPanes;
        internal Word.Application Application;

        public ThisAddIn(Microsoft.Office.Tools.Word.ApplicationFactory factory, IServiceProvider serviceProvider)
            : base(factory, serviceProvider, "AddIn", "ThisAddIn")
        {
            Globals.Factory = factory;
        }

        protected override void Initialize()
        {
            base.Initialize();
            this.Application = this.GetHostItem<Word.Application>(typeof(Word.Application), "Application");
            Globals.ThisAddIn = this;
            this.CustomTaskPanes = Globals.Factory.CreateCustomTaskPaneCollection(null, null, "CustomTaskPanes", "CustomTaskPanes", this);
        }

        protected override void FinishInitialization()
        {
            this.Startup += new EventHandler(ThisAddIn_Startup);
            base.FinishInitialization();
        }

        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            this.CustomTaskPanes.Add(new TaskPane(), "G-MAV");
        }
    }
}
