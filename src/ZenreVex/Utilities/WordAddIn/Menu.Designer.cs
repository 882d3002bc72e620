using Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;

namespace ZenreVex.Utilities.WordAddIn
{
    partial class Menu : RibbonBase
    {
        private System.ComponentModel.IContainer components = null;

        public Menu()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tabGMAV = this.Factory.CreateRibbonTab();
            this.group1 = this.Factory.CreateRibbonGroup();
            this.buttonShowDocuments = this.Factory.CreateRibbonButton();
            this.group2 = this.Factory.CreateRibbonGroup();
            this.buttonShowTextBlocks = this.Factory.CreateRibbonButton();
            this.tabGMAV.SuspendLayout();
            this.group1.SuspendLayout();
            this.group2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabGMAV
            // 
            this.tabGMAV.ControlId.ControlIdType = RibbonControlIdType.Office;
            this.tabGMAV.Groups.Add(this.group1);
            this.tabGMAV.Groups.Add(this.group2);
            this.tabGMAV.Label = "G-MAV";
            this.tabGMAV.Name = "tabGMAV";
            // 
            // group1
            // 
            this.group1.Items.Add(this.buttonShowDocuments);
            this.group1.Label = "Dokumentdefinitionen";
            this.group1.Name = "group1";
            // 
            // buttonShowDocuments
            // 
            this.buttonShowDocuments.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.buttonShowDocuments.Image = global::ZenreVex.Utilities.WordAddIn.Properties.Resources.icon_512;
            this.buttonShowDocuments.Label = "Dokumente auflisten";
            this.buttonShowDocuments.Name = "buttonShowDocuments";
            this.buttonShowDocuments.ShowImage = true;
            this.buttonShowDocuments.Click += new RibbonControlEventHandler(this.OnClickButtonShowDocuments);
            // 
            // group2
            // 
            this.group2.Items.Add(this.buttonShowTextBlocks);
            this.group2.Label = "Textbausteine";
            this.group2.Name = "group2";
            // 
            // buttonShowTextBlocks
            // 
            this.buttonShowTextBlocks.ControlSize = RibbonControlSize.RibbonControlSizeLarge;
            this.buttonShowTextBlocks.Image = global::ZenreVex.Utilities.WordAddIn.Properties.Resources.icon_512;
            this.buttonShowTextBlocks.Label = "Textbausteine auflisten";
            this.buttonShowTextBlocks.Name = "buttonShowTextBlocks";
            this.buttonShowTextBlocks.ShowImage = true;
            this.buttonShowTextBlocks.Click += new RibbonControlEventHandler(this.OnClickButtonShowTextBlocks);
            // 
            // Menu
            // 
            this.Name = "Menu";
            this.RibbonType = "Microsoft.Word.Document";
            this.Tabs.Add(this.tabGMAV);
            this.tabGMAV.ResumeLayout(false);
            this.tabGMAV.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.group2.ResumeLayout(false);
            this.group2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        internal RibbonTab tabGMAV;
        internal RibbonGroup group1;
        internal RibbonButton buttonShowDocuments;
        internal RibbonGroup group2;
        internal RibbonButton buttonShowTextBlocks;
    }
}
