namespace ZenreVex.Utilities.WordAddIn.Controls {
    partial class EditDocumentDefinitionPage {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelDocumentTitle;
        private System.Windows.Forms.Label labelPageDescription1;
        private System.Windows.Forms.LinkLabel linkLabelDocumentDefinition;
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
            this.labelDocumentTitle = new System.Windows.Forms.Label();
            this.labelPageDescription1 = new System.Windows.Forms.Label();
            this.linkLabelDocumentDefinition = new System.Windows.Forms.LinkLabel();
            this.layoutSelectionsContent = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // labelDocumentTitle
            // 
            this.labelDocumentTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDocumentTitle.Location = new System.Drawing.Point(0, 0);
            this.labelDocumentTitle.Name = "labelDocumentTitle";
            this.labelDocumentTitle.Size = new System.Drawing.Size(348, 33);
            this.labelDocumentTitle.TabIndex = 1;
            this.labelDocumentTitle.Text = "[Dokumententitel]";
            this.labelDocumentTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // linkLabelDocumentDefinition
            // 
            this.linkLabelDocumentDefinition.AutoSize = true;
            this.linkLabelDocumentDefinition.LinkArea = new System.Windows.Forms.LinkArea(0, 4);
            this.linkLabelDocumentDefinition.Location = new System.Drawing.Point(0, 137);
            this.linkLabelDocumentDefinition.Name = "linkLabelDocumentDefinition";
            this.linkLabelDocumentDefinition.Size = new System.Drawing.Size(256, 17);
            this.linkLabelDocumentDefinition.TabIndex = 23;
            this.linkLabelDocumentDefinition.TabStop = true;
            this.linkLabelDocumentDefinition.Text = "Hier können Sie weitere Datenquellen hinterlegen.";
            this.linkLabelDocumentDefinition.UseCompatibleTextRendering = true;
            this.linkLabelDocumentDefinition.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnAddDataSourcesLinkClicked);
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
            // EditDocumentDefinitionPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.layoutSelectionsContent);
            this.Controls.Add(this.linkLabelDocumentDefinition);
            this.Controls.Add(this.labelPageDescription1);
            this.Controls.Add(this.labelDocumentTitle);
            this.Name = "EditDocumentDefinitionPage";
            this.Size = new System.Drawing.Size(348, 212);
            this.Load += new System.EventHandler(this.OnLoadPage);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
