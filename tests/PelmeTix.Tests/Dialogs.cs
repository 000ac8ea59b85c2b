/*
 * Test helper for modal dialogs: Run starts a 200 ms timer, then makes the blocking call, whose
 * modal loop lets the timer tick. On each tick the last open form is examined. A form with a
 * non-null private msgbox_text field has its text noted once and is closed. Otherwise, a visible
 * form whose type name matches the next queued step gets that step. Steps run strictly in order,
 * and Messages is cleared at the start of each Run.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the library's modal dialogs as a user would: a WinForms timer gives each step to the
// dialog on top once it is the expected one; message boxes are noted and closed.
static class Dialogs
{
    public static readonly List<string> Messages = new List<string>();

    public static T Run<T>(Func<T> call, params (string form, Action<Form> act)[] steps)
    {
        var queue = new Queue<(string form, Action<Form> act)>(steps);
        var answered = new HashSet<Form>();
        Messages.Clear();
        using (var timer = new Timer { Interval = 200 })
        {
            timer.Tick += (sender, e) =>
            {
                if (Application.OpenForms.Count == 0) return;
                Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                string message = Field<string>(top, "msgbox_text");
                // The answered set keeps a box from being noted twice while its deferred Close is
                // still pending.
                if (message != null && answered.Add(top)) { Messages.Add(message); top.BeginInvoke(new Action(top.Close)); }
                else if (message == null && top.Visible && queue.Count > 0 && queue.Peek().form == top.GetType().Name)
                {
                    var step = queue.Dequeue();
                    // BeginInvoke runs the step on the form's thread after the tick handler
                    // returns.
                    top.BeginInvoke(step.act, top);
                }
            };
            timer.Start();
            return call();
        }
    }

    public static T Field<T>(object owner, string name)
    {
        FieldInfo field = owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        // Only fields declared by the object's own runtime type are found. A missing field gives
        // default, which is how message boxes are told apart from other forms.
        return field == null ? default(T) : (T)field.GetValue(owner);
    }

    public static void Click(Form form, string button)
    {
        Field<Button>(form, button).PerformClick();
    }

    public static void Set(Form form, string control, string text)
    {
        Field<Control>(form, control).Text = text;
    }

    public static void DoubleClick(Form form, string list, int row)
    {
        ListView view = Field<ListView>(form, list);
        view.Items[row].Selected = true;
        // OnDoubleClick is protected and is invoked by reflection. The row is selected first so
        // the dialog's handler sees it as selected.
        typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { EventArgs.Empty });
    }
}
