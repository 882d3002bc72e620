/*
 * Lists the two sizes a ribbon control can take.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize
    {
        RibbonControlSizeRegular,
        RibbonControlSizeLarge
    }
}
