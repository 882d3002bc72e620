/*
 * Runs an action on a control's UI thread. When InvokeRequired is true, the action is marshalled
 * through Control.Invoke, which waits for it to finish; otherwise it runs directly. The second
 * overload passes the control into the action.
 */
using System.Windows.Forms;

namespace ZenreVex.Utilities.WordAddIn.ExtensionMethods;

public static class ControlExtensions
{
    public static void Invoke<T>(this T control, System.Action action)
        where T : System.Windows.Forms.Control
    {
        if (control.InvokeRequired)
        {
            control.Invoke(action);
        }
        else
        {
            action.Invoke();
        }
    }

    public static void Invoke<T>(this T control, System.Action<T> action)
        where T : System.Windows.Forms.Control
    {
        if (control.InvokeRequired)
        {
            control.Invoke(new System.Action(() => action(control)));
        }
        else
        {
            action(control);
        }
    }
}
