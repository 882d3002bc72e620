/*
 * Modal dialog where the user picks equal or not-equal and a true, false or null value for a bool
 * condition. Radio button events copy the choice into IsEqual and TrueFalseNull, and the confirm
 * button closes the dialog with DialogResult.OK so the caller can read both properties.
 */
using System;
using System.Windows.Forms;

namespace ZenreVex.Utilities.WordAddIn.Controls;

public partial class ConditionalBoolControl : Form
{
    /// <summary>
    /// Both defaults match the buttons marked checked in the designer, because no change event
    /// fires before the user clicks.
    /// </summary>
    public bool IsEqual { get; set; } = true;
    public bool? TrueFalseNull { get; set; } = true;

    public ConditionalBoolControl()
    {
        InitializeComponent();
    }    

    private void radioButtonCheckedChanged(object sender, EventArgs e)
    { 
        RadioButton radioButton = sender as RadioButton;

        if (radioButton is not null)
        {
            switch (radioButton.Name)
            {
                case "radioButtonIsEqual":
                    IsEqual = true;
                    break;
                case "radioButtonIsNotEqual":
                    IsEqual = false;
                    break;
                case "radioButtonIsTrue":
                    TrueFalseNull = true;
                    break;
                case "radioButtonIsFalse":
                    TrueFalseNull = false;
                    break;
                case "radioButtonIsNull":
                    TrueFalseNull = null;
                    break;
            }
        }
    }
            
    private void buttonSendConditional_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.OK;
        Close();
    }
}
