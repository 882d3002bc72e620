/*
 * Describes a text block solely by its file name.
 */
namespace ZenreVex.Utilities.WordAddIn.Datamodels;

public class TextBlock
{
    public string FileName { get; set; }
}
