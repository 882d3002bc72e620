/*
 * One draggable list entry: Name is what the list shows and filters on, Path goes into the Select
 * attribute, and Type decides whether a condition opens the bool dialog.
 */
using System;

namespace ZenreVex.Utilities.WordAddIn.Datamodels;

public class DataSourceViewModel
{
    public string Name { get; set; }
    public string Path { get; set; }
    public DataSourceTypeEnum DataSourceType { get; set; }

    public Type Type { get; set; }

    public DataSourceViewModel(string name, string path, DataSourceTypeEnum dataSourceType = DataSourceTypeEnum.Value, Type type = null)
    {
        Name = name;
        Path = path;
        DataSourceType = dataSourceType;
        Type = type;
    }
}
