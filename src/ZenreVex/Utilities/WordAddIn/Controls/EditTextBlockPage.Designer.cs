namespace ZenreVex.Utilities.WordAddIn.Controls {
    partial class EditTextBlockPage {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelTextBlockTitle;
        private System.Windows.Forms.Label labelPageDescription1;
        private System.Windows.Forms.FlowLayoutPanel layoutSelectionsContent;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.labelTextBlockTitle = new System.Windows.Forms.Label();
            this.labelPageDescription1 = new System.Windows.Forms.Label();
            this.layoutSelectionsContent = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // labelTextBlockTitle
            // 
            this.labelTextBlockTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTextBlockTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTextBlockTitle.Name = "labelTextBlockTitle";
            this.labelTextBlockTitle.Size = new System.Drawing.Size(348, 33);
            this.labelTextBlockTitle.TabIndex = 1;
            this.labelTextBlockTitle.Text = "[Textbausteintitel]";
            this.labelTextBlockTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPageDescription1
            // 
            this.labelPageDescription1.AutoSize = true;
            this.labelPageDescription1.BackColor = System.Drawing.Color.Transparent;
            this.labelPageDescription1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelPageDescription1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelPageDescription1.Location = new System.Drawing.Point(0, 48);
            this.labelPageDescription1.Name = "labelPageDescription1";
            this.labelPageDescription1.Size = new System.Drawing.Size(310, 63);
            this.labelPageDescription1.TabIndex = 20;
            this.labelPageDescription1.Text = "Im Folgenden finden Sie eine Auflistung der zum Dokument\r\nverfügbaren Platzhalter" +
    " und Textbausteine. Mit Platzhaltern geben\r\nSie Daten aus, mit Textbausteinen kön" +
    "nen Sie wiederverwendbare\r\nBereiche im Dokument abbilden (z. B. Briefkopf oder G" +
    "rußformel).\r\nSie können diese per Drag-and-Drop in den Dokumenteninhalt\r\nübernehmen.";
            // 
            // layoutSelectionsContent
            // 
            this.layoutSelectionsContent.AutoSize = true;
            this.layoutSelectionsContent.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.layoutSelectionsContent.Location = new System.Drawing.Point(0, 165);
            this.layoutSelectionsContent.Name = "layoutSelectionsContent";
            this.layoutSelectionsContent.Size = new System.Drawing.Size(348, 44);
            this.layoutSelectionsContent.TabIndex = 26;
            this.layoutSelectionsContent.WrapContents = false;
            // 
            // EditTextBlockPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.layoutSelectionsContent);
            this.Controls.Add(this.labelPageDescription1);
            this.Controls.Add(this.labelTextBlockTitle);
            this.Name = "EditTextBlockPage";
            this.Size = new System.Drawing.Size(348, 212);
            this.Load += new System.EventHandler(this.OnLoadPage);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
