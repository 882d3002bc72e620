namespace ZenreVex.Utilities.WordAddIn.Controls;

partial class DataSourceSelection
{
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
            filterBox = new System.Windows.Forms.TextBox();
            dataSourceListView = new System.Windows.Forms.ListView();
            labelHeading = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // filterBox
            // 
            filterBox.Location = new System.Drawing.Point(0, 19);
            filterBox.Name = "filterBox";
            filterBox.Size = new System.Drawing.Size(348, 20);
            filterBox.TabIndex = 0;
            filterBox.TextChanged += OnFilterChanged;
            filterBox.Enter += OnEnterFilterBox;
            filterBox.Leave += OnLeaveFilterBox;
            // 
            // dataSourceListView
            // 
            dataSourceListView.FullRowSelect = true;
            dataSourceListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            dataSourceListView.HideSelection = false;
            dataSourceListView.Location = new System.Drawing.Point(0, 45);
            dataSourceListView.MultiSelect = false;
            dataSourceListView.Name = "dataSourceListView";
            dataSourceListView.Size = new System.Drawing.Size(348, 370);
            dataSourceListView.TabIndex = 2;
            dataSourceListView.UseCompatibleStateImageBehavior = false;
            dataSourceListView.View = System.Windows.Forms.View.Details;
            dataSourceListView.MouseMove += OnListViewMouseMove;
            // 
            // labelHeading
            // 
            labelHeading.AutoSize = true;
            labelHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelHeading.Location = new System.Drawing.Point(0, -1);
            labelHeading.Name = "labelHeading";
            labelHeading.Size = new System.Drawing.Size(99, 16);
            labelHeading.TabIndex = 3;
            labelHeading.Text = "Platzhalter";
            // 
            // DataSourceSelection
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(labelHeading);
            Controls.Add(dataSourceListView);
            Controls.Add(filterBox);
            Name = "DataSourceSelection";
            Size = new System.Drawing.Size(348, 432);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox filterBox;
        private System.Windows.Forms.ListView dataSourceListView;
        private System.Windows.Forms.Label labelHeading;
    }
