using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DorleRa.Tests
{
    /// <summary>
    /// Runs code that shows message boxes: a WinForms timer closes each box and keeps its caption
    /// and text (read from Mono's message box form).
    /// </summary>
    public static class MessageBoxes
    {
        public static List<string> CloseWhile(Action action)
        {
            var shown = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
                    {
                        var text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        shown.Add(box.Text + ": " + (text == null ? null : text.GetValue(box)));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }
    }
}
