namespace ZenreVex.Utilities.WordAddIn.Controls
{
	partial class SelectTextBlockPage
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.listBoxTextBlocks = new System.Windows.Forms.ListBox();
			this.filterBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTitle.Location = new System.Drawing.Point(0, 0);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(348, 33);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Text = "Auswahl Textbaustein";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// listBoxTextBlocks
			// 
			this.listBoxTextBlocks.FormattingEnabled = true;
			this.listBoxTextBlocks.Location = new System.Drawing.Point(0, 73);
			this.listBoxTextBlocks.Name = "listBoxTextBlocks";
			this.listBoxTextBlocks.Size = new System.Drawing.Size(348, 472);
			this.listBoxTextBlocks.TabIndex = 10;
			this.listBoxTextBlocks.DoubleClick += new System.EventHandler(this.OnDoubleClickTextBlockList);
			// 
			// filterBox
			// 
			this.filterBox.Location = new System.Drawing.Point(0, 47);
			this.filterBox.Name = "filterBox";
			this.filterBox.Size = new System.Drawing.Size(348, 20);
			this.filterBox.TabIndex = 11;
			this.filterBox.TextChanged += new System.EventHandler(this.OnFilterChanged);
			this.filterBox.Enter += new System.EventHandler(this.OnEnterFilterBox);
			this.filterBox.Leave += new System.EventHandler(this.OnLeaveFilterBox);
			// 
			// SelectTextBlockPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.filterBox);
			this.Controls.Add(this.listBoxTextBlocks);
			this.Controls.Add(this.labelTitle);
			this.Name = "SelectTextBlockPage";
			this.Size = new System.Drawing.Size(351, 548);
			this.Load += new System.EventHandler(this.OnLoadPage);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.ListBox listBoxTextBlocks;
		private System.Windows.Forms.TextBox filterBox;
	}
}
