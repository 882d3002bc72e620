/*
 * Lists the four kinds of data source: value, table, list and condition.
 */
namespace ZenreVex.Utilities.WordAddIn.Datamodels
{
    public enum DataSourceTypeEnum
    {
        Value,
        Table,
        List,
        Condition
    }
}
