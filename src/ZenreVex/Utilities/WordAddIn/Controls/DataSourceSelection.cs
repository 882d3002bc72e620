/*
 * Panel that lists the fields of the given data sources, filters them by typed text and lets the
 * user drag one into the Word document. The constructor turns each source into view models named
 * "Source.Field", sorts them by name and fills the list. While the filter box is empty it shows a
 * gray placeholder, which the filter logic treats as no filter. Dragging an entry with the left
 * button builds a template tag for its type, asks for a bool condition through
 * ConditionalBoolControl where needed, and writes the tag over the current Word selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZenreVex.Utilities.WordAddIn.Datamodels;
using ZenreVex.Utilities.WordAddIn.ExtensionMethods;
using ZenreVex.Utilities.WordAddIn.Helpers;
using ZenreVex.Utilities.WordAddIn.Resources;

namespace ZenreVex.Utilities.WordAddIn.Controls;
public partial class DataSourceSelection : UserControl
{
    /// <summary>
    /// Shown as the filter box text when it is empty; OnFilterChanged compares against this exact
    /// string so the placeholder is never used as a filter.
    /// </summary>
    private const string _filterPlaceholder = "Filtern...";

    private readonly List<DocumentDefinitionDataSource> _dataSources;
    private readonly List<DataSourceViewModel> _dataSourceVms;

    public DataSourceSelection(List<DocumentDefinitionDataSource> dataSources)
    {
        InitializeComponent();

        _dataSources = new List<DocumentDefinitionDataSource>(dataSources);

        // Create view models.
        _dataSourceVms = new List<DataSourceViewModel>();

        foreach (var dataSource in _dataSources)
        {
            var dataSourceVms = DataSourcesHelper.GetTypeOfDataSource(dataSource);

            // A source for which the helper returns no view models adds nothing to the list.
            if (dataSourceVms is null)
            {
                dataSourceVms = new List<DataSourceViewModel>();
            }

            // Prefixes each name with its source, e.g. source Order and field Total become
            // Order.Total; sorting and filtering use this full name.
            dataSourceVms.ForEach(vm => vm.Name = $"{dataSource.Name}.{vm.Name}");

            _dataSourceVms.AddRange(dataSourceVms);
        }

        _dataSourceVms = _dataSourceVms.OrderBy(x => x.Name).ToList();
        // The box starts empty, so this sets the placeholder; the TextChanged event it raises
        // already fills the list once before the call below fills it again.
        OnLeaveFilterBox(filterBox, new EventArgs()); // set placeholder text and color
        

        dataSourceListView.Columns.Add("Datenquellen", -2, HorizontalAlignment.Left);
        dataSourceListView.SmallImageList = CreateIconList();
        SetListViewDataSources(_dataSourceVms);        
    }

    private void OnListViewMouseMove(object sender, MouseEventArgs e)
    {
        DataSourceViewModel selectedDataSourceVm = null;

        if (e.Button == MouseButtons.Left && sender == dataSourceListView && dataSourceListView.SelectedItems.Count == 1)
        {
            selectedDataSourceVm = dataSourceListView.SelectedItems.OfType<ListViewItem>().FirstOrDefault()?.Tag as DataSourceViewModel;
        }

        if (selectedDataSourceVm is not null)
        {
            // DoDragDrop blocks until the drop ends. The single-space string is only the drag
            // payload; the tag itself is written here once the target reports a copy.
            DragDropEffects dropEffect = dataSourceListView.DoDragDrop(" ", DragDropEffects.Copy);
            if (dropEffect == DragDropEffects.Copy)
            {
                Globals.ThisAddIn.Application.Selection.Range.Text = BuildDataSource(selectedDataSourceVm);
            }
        }
    }

    private void OnFilterChanged(object sender, EventArgs e)
    {
        if (sender != filterBox)
        {
            return;
        }

        // Setting the placeholder also fires this handler, so its text is mapped to no filter.
        // Otherwise matching is a case-insensitive substring test, e.g. "ord" keeps Order.Total.
        string filter = filterBox.Text == _filterPlaceholder ? "" : filterBox.Text.ToLower();

        var dataSourceVms = !string.IsNullOrWhiteSpace(filter)
            ? _dataSourceVms.Where(vm => vm.Name.ToLower().Contains(filter))
            : _dataSourceVms;

        SetListViewDataSources(dataSourceVms);
    }

    private void OnEnterFilterBox(object sender, EventArgs e)
    {
        if (sender != filterBox)
        {
            return;
        }
            
        if (filterBox.Text == _filterPlaceholder)
        {
            // Called in static form so this extension runs; with instance syntax the control's own
            // Invoke method could be chosen first.
            ControlExtensions.Invoke(filterBox, () => filterBox.Text = "");
        }

        ControlExtensions.Invoke(filterBox, () => filterBox.ForeColor = System.Drawing.Color.Black);
    }

    private void OnLeaveFilterBox(object sender, EventArgs e)
    {
        if (sender != filterBox)
        {
            return;
        }

        if (string.IsNullOrWhiteSpace(filterBox.Text))
        {
            ControlExtensions.Invoke(filterBox, () => {
                filterBox.Text = _filterPlaceholder;
                filterBox.ForeColor = System.Drawing.Color.Gray;
            });
        }
    }

    private void SetListViewDataSources(IEnumerable<DataSourceViewModel> dataSourceVms)
    {
        dataSourceListView.Invoke(listView => listView.Items.Clear());

        // Select is lazy, so the items are only built when ToArray runs inside the invoked action.
        var listViewItems = dataSourceVms.Select(dataSource =>
            new ListViewItem(dataSource.Name, GetImageIndex(dataSource))
            {
                Tag = dataSource
            });

        dataSourceListView.Invoke(listView => listView.Items.AddRange(listViewItems.ToArray()));
    }

    private int GetImageIndex(DataSourceViewModel dataSourceVM)
    {
        // The indices follow the order in which CreateIconList adds its images; -1 shows no icon.
        switch (dataSourceVM.DataSourceType)
        {
            case DataSourceTypeEnum.Value:
                return 0;
            case DataSourceTypeEnum.Table:
            case DataSourceTypeEnum.List:
                return 1;
            case DataSourceTypeEnum.Condition:
                return 2;            
            default:
                return -1;
        }
    }

    private ImageList CreateIconList()
    {
        var imageList = new ImageList();

        imageList.Images.Add(IconResources.font_style_normal);
        imageList.Images.Add(IconResources.list_style_bullets);
        imageList.Images.Add(IconResources.switch3_off);

        return imageList;
    }

    private string BuildDataSource(DataSourceViewModel dataSource)
    {
        // Each tag sits between <# and #>. Repeat and Conditional also get an end tag after a
        // blank line, which leaves room for the enclosed content.
        string data = "<# ";

        if (dataSource.DataSourceType == DataSourceTypeEnum.Value)
        {
            data += "<Content Select=\"" + dataSource.Path + "\" /> #>";
        }

        if (dataSource.DataSourceType == DataSourceTypeEnum.Table)
        {
            data += "<Table Select=\"" + dataSource.Path + "\" /> #>";
        }

        if (dataSource.DataSourceType == DataSourceTypeEnum.List)
        {
            data += "<Repeat Select=\"" + dataSource.Path + "\" /> #>\n\n<# <EndRepeat/> #>";
        }

        if (dataSource.DataSourceType == DataSourceTypeEnum.Condition)
        {
            if (dataSource.Type == typeof(bool))
            {
                using var conditionalBoolControl = new ConditionalBoolControl();

                conditionalBoolControl.StartPosition = FormStartPosition.CenterScreen;
                DialogResult result = conditionalBoolControl.ShowDialog();

                if (result == DialogResult.OK)
                {
                    // Example: not-equal with null yields <# <Conditional Select="path"
                    // NotMatch="null" /> #> followed by the end block.
                    data += "<Conditional Select=\"" + dataSource.Path + "\" " + (conditionalBoolControl.IsEqual ? "Match=" : "NotMatch=") + (conditionalBoolControl.TrueFalseNull.HasValue ? (conditionalBoolControl.TrueFalseNull.Value ? "\"true\"" : "\"false\"") : "\"null\"") + " /> #>\n\n<# <EndConditional/> #>";
                }
                else
                {
                    // Cancelling the dialog returns an empty string.
                    data = string.Empty;
                }
            }
            else
            {
                data += "<Conditional Select=\"" + dataSource.Path + "\" NotMatch=\"PLEASE_CHANGE\" /> #>\n\n<# <EndConditional/> #>";
            }
        }

        return data;
    }
}
