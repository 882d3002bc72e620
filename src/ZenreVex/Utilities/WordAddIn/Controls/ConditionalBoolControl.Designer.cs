using System;
namespace ZenreVex.Utilities.WordAddIn.Controls;

partial class ConditionalBoolControl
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            radioButtonIsEqual = new System.Windows.Forms.RadioButton();
            radioButtonIsNotEqual = new System.Windows.Forms.RadioButton();
            radioButtonIsTrue = new System.Windows.Forms.RadioButton();
            radioButtonIsFalse = new System.Windows.Forms.RadioButton();
            radioButtonIsNull = new System.Windows.Forms.RadioButton();
            groupBoxEqualOrNotEqual = new System.Windows.Forms.GroupBox();
            groupBoxTrueFalseNull = new System.Windows.Forms.GroupBox();
            buttonSendConditional = new System.Windows.Forms.Button();
            groupBoxEqualOrNotEqual.SuspendLayout();
            groupBoxTrueFalseNull.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonIsEqual
            // 
            radioButtonIsEqual.AutoSize = true;
            radioButtonIsEqual.Checked = true;
            radioButtonIsEqual.Location = new System.Drawing.Point(9, 19);
            radioButtonIsEqual.Name = "radioButtonIsEqual";
            radioButtonIsEqual.Size = new System.Drawing.Size(67, 17);
            radioButtonIsEqual.TabIndex = 0;
            radioButtonIsEqual.TabStop = true;
            radioButtonIsEqual.Text = "Ist gleich";
            radioButtonIsEqual.UseVisualStyleBackColor = true;
            radioButtonIsEqual.CheckedChanged += new System.EventHandler(radioButtonCheckedChanged);
            // 
            // radioButtonIsNotEqual
            // 
            radioButtonIsNotEqual.AutoSize = true;
            radioButtonIsNotEqual.Location = new System.Drawing.Point(82, 19);
            radioButtonIsNotEqual.Name = "radioButtonIsNotEqual";
            radioButtonIsNotEqual.Size = new System.Drawing.Size(79, 17);
            radioButtonIsNotEqual.TabIndex = 1;
            radioButtonIsNotEqual.Text = "Ist ungleich";
            radioButtonIsNotEqual.UseVisualStyleBackColor = true;
            radioButtonIsNotEqual.CheckedChanged += new System.EventHandler(radioButtonCheckedChanged);
            // 
            // radioButtonIsTrue
            // 
            radioButtonIsTrue.AutoSize = true;
            radioButtonIsTrue.Checked = true;
            radioButtonIsTrue.Location = new System.Drawing.Point(9, 19);
            radioButtonIsTrue.Name = "radioButtonIsTrue";
            radioButtonIsTrue.Size = new System.Drawing.Size(62, 17);
            radioButtonIsTrue.TabIndex = 2;
            radioButtonIsTrue.TabStop = true;
            radioButtonIsTrue.Text = "Ist wahr";
            radioButtonIsTrue.UseVisualStyleBackColor = true;
            radioButtonIsTrue.CheckedChanged += new System.EventHandler(radioButtonCheckedChanged);
            // 
            // radioButtonIsFalse
            // 
            radioButtonIsFalse.AutoSize = true;
            radioButtonIsFalse.Location = new System.Drawing.Point(82, 19);
            radioButtonIsFalse.Name = "radioButtonIsFalse";
            radioButtonIsFalse.Size = new System.Drawing.Size(74, 17);
            radioButtonIsFalse.TabIndex = 3;
            radioButtonIsFalse.Text = "Ist unwahr";
            radioButtonIsFalse.UseVisualStyleBackColor = true;
            radioButtonIsFalse.CheckedChanged += new System.EventHandler(radioButtonCheckedChanged);
            // 
            // radioButtonIsNull
            // 
            radioButtonIsNull.AutoSize = true;
            radioButtonIsNull.Location = new System.Drawing.Point(162, 19);
            radioButtonIsNull.Name = "radioButtonIsNull";
            radioButtonIsNull.Size = new System.Drawing.Size(55, 17);
            radioButtonIsNull.TabIndex = 4;
            radioButtonIsNull.Text = "Ist null";
            radioButtonIsNull.UseVisualStyleBackColor = true;
            radioButtonIsNull.CheckedChanged += new System.EventHandler(radioButtonCheckedChanged);
            // 
            // groupBoxEqualOrNotEqual
            // 
            groupBoxEqualOrNotEqual.Controls.Add(radioButtonIsNotEqual);
            groupBoxEqualOrNotEqual.Controls.Add(radioButtonIsEqual);
            groupBoxEqualOrNotEqual.Location = new System.Drawing.Point(3, 7);
            groupBoxEqualOrNotEqual.Name = "groupBoxEqualOrNotEqual";
            groupBoxEqualOrNotEqual.Size = new System.Drawing.Size(166, 44);
            groupBoxEqualOrNotEqual.TabIndex = 5;
            groupBoxEqualOrNotEqual.TabStop = false;
            groupBoxEqualOrNotEqual.Text = "Gleich oder Ungleich";
            // 
            // groupBoxTrueFalseNull
            // 
            groupBoxTrueFalseNull.Controls.Add(radioButtonIsFalse);
            groupBoxTrueFalseNull.Controls.Add(radioButtonIsTrue);
            groupBoxTrueFalseNull.Controls.Add(radioButtonIsNull);
            groupBoxTrueFalseNull.Location = new System.Drawing.Point(3, 57);
            groupBoxTrueFalseNull.Name = "groupBoxTrueFalseNull";
            groupBoxTrueFalseNull.Size = new System.Drawing.Size(237, 51);
            groupBoxTrueFalseNull.TabIndex = 6;
            groupBoxTrueFalseNull.TabStop = false;
            groupBoxTrueFalseNull.Text = "Wertauswahl";
            // 
            // buttonSendConditional
            // 
            buttonSendConditional.Location = new System.Drawing.Point(156, 114);
            buttonSendConditional.Name = "buttonSendConditional";
            buttonSendConditional.Size = new System.Drawing.Size(84, 33);
            buttonSendConditional.TabIndex = 7;
            buttonSendConditional.Text = "Bestätigen";
            buttonSendConditional.UseVisualStyleBackColor = true;
            buttonSendConditional.Click += new System.EventHandler(buttonSendConditional_Click);
            // 
            // ConditionalBoolControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(246, 154);
            Controls.Add(buttonSendConditional);
            Controls.Add(groupBoxTrueFalseNull);
            Controls.Add(groupBoxEqualOrNotEqual);
            Name = "ConditionalBoolControl";
            Text = "Wahrheitswert Auswahl";
            groupBoxEqualOrNotEqual.ResumeLayout(false);
            groupBoxEqualOrNotEqual.PerformLayout();
            groupBoxTrueFalseNull.ResumeLayout(false);
            groupBoxTrueFalseNull.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RadioButton radioButtonIsEqual;
        private System.Windows.Forms.RadioButton radioButtonIsNotEqual;
        private System.Windows.Forms.RadioButton radioButtonIsTrue;
        private System.Windows.Forms.RadioButton radioButtonIsFalse;
        private System.Windows.Forms.RadioButton radioButtonIsNull;
        private System.Windows.Forms.GroupBox groupBoxEqualOrNotEqual;
        private System.Windows.Forms.GroupBox groupBoxTrueFalseNull;
        private System.Windows.Forms.Button buttonSendConditional;
    }
