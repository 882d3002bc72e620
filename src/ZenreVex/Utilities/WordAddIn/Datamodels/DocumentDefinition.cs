/*
 * Shapes of a document definition, with its template, output MIME type and data sources;
 * DataSourceSelection uses each data source's Name as the prefix of its field names.
 */
using System.Collections.Generic;

namespace ZenreVex.Utilities.WordAddIn.Datamodels;

public class DocumentDefinition
{
    public long Id { get; set; }

    public string Name { get; set; }

    public string Template { get; set; }

    public string OutputMimeType { get; set; }

    public List<DocumentDefinitionDataSource> DataSources { get; set; }
}

public class DocumentDefinitionDataSource
{
    public long Id { get; set; }

    public string Module { get; set; }

    public string Type { get; set; }

    public string Name { get; set; }
}
