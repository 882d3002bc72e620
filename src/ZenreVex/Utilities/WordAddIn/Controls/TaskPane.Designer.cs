namespace ZenreVex.Utilities.WordAddIn.Controls
{
	partial class TaskPane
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
			this.layoutContent = new System.Windows.Forms.FlowLayoutPanel();
			this.SuspendLayout();
			// 
			// layoutContent
			// 
			this.layoutContent.AutoSize = true;
			this.layoutContent.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.layoutContent.Location = new System.Drawing.Point(0, 16);
			this.layoutContent.Name = "layoutContent";
			this.layoutContent.Size = new System.Drawing.Size(348, 100);
			this.layoutContent.TabIndex = 0;
			this.layoutContent.WrapContents = false;
			// 
			// TaskPane
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.layoutContent);
			this.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Name = "TaskPane";
			this.Size = new System.Drawing.Size(351, 134);
			this.Load += new System.EventHandler(this.OnLoadTaskPane);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.FlowLayoutPanel layoutContent;
	}
}
