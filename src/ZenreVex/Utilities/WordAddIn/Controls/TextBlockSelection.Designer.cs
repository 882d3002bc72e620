namespace ZenreVex.Utilities.WordAddIn.Controls
{
    partial class TextBlockSelection
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            filterBox = new System.Windows.Forms.TextBox();
            textBlockListBox = new System.Windows.Forms.ListBox();
            labelHeading = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // filterBox
            // 
            filterBox.Location = new System.Drawing.Point(0, 19);
            filterBox.Name = "filterBox";
            filterBox.Size = new System.Drawing.Size(348, 20);
            filterBox.TabIndex = 0;
            filterBox.TextChanged += new System.EventHandler(OnFilterChanged);
            filterBox.Enter += new System.EventHandler(OnEnterFilterBox);
            filterBox.Leave += new System.EventHandler(OnLeaveFilterBox);
            // 
            // textBlockListBox
            // 
            textBlockListBox.FormattingEnabled = true;
            textBlockListBox.Location = new System.Drawing.Point(0, 45);
            textBlockListBox.Name = "textBlockListBox";
            textBlockListBox.Size = new System.Drawing.Size(348, 368);
            textBlockListBox.TabIndex = 1;
            textBlockListBox.MouseMove += new System.Windows.Forms.MouseEventHandler(OnListBoxMouseMove);
            // 
            // labelHeading
            // 
            labelHeading.AutoSize = true;
            labelHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelHeading.Location = new System.Drawing.Point(0, -1);
            labelHeading.Name = "labelHeading";
            labelHeading.Size = new System.Drawing.Size(105, 16);
            labelHeading.TabIndex = 2;
            labelHeading.Text = "Textbausteine";
            // 
            // TextBlockSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(labelHeading);
            this.Controls.Add(textBlockListBox);
            this.Controls.Add(filterBox);
            this.Name = "TextBlockSelection";
            this.Size = new System.Drawing.Size(348, 416);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox filterBox;
        private System.Windows.Forms.ListBox textBlockListBox;
        private System.Windows.Forms.Label labelHeading;
    }
}
