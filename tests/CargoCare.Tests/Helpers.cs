/*
 * Two helpers for the tests: Db runs raw SQL against the configured server, and MessageBoxes
 * closes and records the boxes shown while an action runs.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CargoCare.Tests
{
    /// <summary>Inserts a test's own rows through SqlClient, into the server that App.config names.</summary>
    static class Db
    {
        /// <summary>
        /// All statements share one connection and run in order; the first one that fails throws,
        /// and the rest are skipped.
        /// </summary>
        public static void Exec(params string[] statements)
        {
            using (var conn = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]))
            {
                conn.Open();
                foreach (string sql in statements)
                    new SqlCommand(sql, conn).ExecuteNonQuery();
            }
        }
    }

    /// <summary>Runs an action and answers every message box that it shows; returns their texts.</summary>
    static class MessageBoxes
    {
        public static List<string> Answer(Action action)
        {
            var texts = new List<string>();
            // A Windows Forms timer ticks on the UI thread whenever a message loop runs, including
            // a box's own modal loop, so a tick can close a box that would otherwise block the
            // action.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        // The box's text is read from its private msgbox_text field before the box
                        // is closed.
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                // Boxes shown after the action returns are not caught, because the timer is
                // disposed at that point.
                action();
            }
            return texts;
        }
    }
}
