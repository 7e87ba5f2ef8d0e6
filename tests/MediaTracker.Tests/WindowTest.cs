/*
 * Builds a fresh SQLite database from a script before each test, opens the main window on it, and
 * gives tests helpers to drive the window and read the database, status bar, log and grids. The
 * database is rebuilt before the window is made, so the window loads only the script's rows. Each
 * helper that changes the UI calls Application.DoEvents afterwards, so queued events run before
 * the test checks results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace MediaTracker.Tests
{
    /// <summary>
    /// Each test starts from a fresh Media.mdb made from Media.sql, at the path SQL.cs reads, with
    /// the main window open as the program opens it.
    /// </summary>
    public abstract class WindowTest : IDisposable
    {
        protected static readonly string DB = AppDomain.CurrentDomain.BaseDirectory + "Media.mdb";
        protected readonly Media Window;
        protected readonly DataGridView Grid;
        protected readonly Release Panel;

        protected WindowTest()
        {
            // File.Delete does not throw when the file is absent, so the first run also works;
            // opening the connection in Run then creates the file.
            File.Delete(DB);
            Run(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Media.sql")));
            Window = new Media();
            Window.Show();
            Application.DoEvents();
            Grid = Release.RELEASE_DG;
            Panel = (Release)Grid.Parent;
        }

        public void Dispose()
        {
            Window.Close();
            Window.Dispose();
        }

        protected static void Run(string sql)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + DB))
            {
                connection.Open();
                new SqliteCommand(sql, connection).ExecuteNonQuery();
            }
        }

        protected static string Value(string sql)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + DB))
            {
                connection.Open();
                // Convert.ToString turns both a missing row and a NULL into an empty string, so a
                // test cannot tell them apart.
                return Convert.ToString(new SqliteCommand(sql, connection).ExecuteScalar());
            }
        }

        protected T Find<T>(string name) where T : Control
        {
            // Searches all nested controls and takes the first match; a name that matches nothing
            // throws.
            return (T)Window.Controls.Find(name, true)[0];
        }

        protected string Status
        {
            get { return Find<StatusStrip>("statusStrip1").Items["StatusText"].Text; }
        }

        protected List<string> Log
        {
            get { return Find<ListBox>("LBLog").Items.Cast<string>().ToList(); }
        }

        protected List<string> Column(DataGridView grid, int column)
        {
            // The new-row placeholder is skipped, so only stored rows are listed.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        protected void ChooseMedia(int row)
        {
            Media.MEDIA_DG.CurrentCell = Media.MEDIA_DG[1, row];
            Application.DoEvents();
        }

        protected void Click(string navigatorItem)
        {
            Find<BindingNavigator>("BNRelease").Items[navigatorItem].PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Types text into a cell and leaves it, as a user does.
        /// </summary>
        protected void Type(int column, int row, string text)
        {
            Grid.CurrentCell = Grid[column, row];
            Application.DoEvents();
            // Passing true selects the cell's whole text, so the new value replaces it rather than
            // being added to it, and EndEdit then commits it.
            Grid.BeginEdit(true);
            Grid.EditingControl.Text = text;
            Grid.EndEdit();
            Application.DoEvents();
        }

        /// <summary>
        /// Raises a control's event through its protected On... method, as a click or key does.
        /// </summary>
        protected static void Raise(Control control, string method, EventArgs e)
        {
            // The method argument is the protected handler's name, such as OnClick; a name the
            // type lacks makes GetMethod return null and the call throw.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
            Application.DoEvents();
        }

        /// <summary>
        /// Presses the named button of the next message box, and keeps the box's text.
        /// </summary>
        protected List<string> Answer(string button)
        {
            List<string> boxes = new List<string>();
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside a modal
            // box's message loop and can press its button. It must be started before the action
            // that shows the box, because that action blocks until the box closes.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != Window).ToList())
                    foreach (Button b in box.Controls.OfType<Button>().Where(b => b.Text.Replace("&", "") == button))
                    {
                        // Stopping first means each call answers only one box.
                        timer.Stop();
                        boxes.Add(box.Text + ": " + string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)));
                        b.PerformClick();
                        return;
                    }
            };
            timer.Start();
            // The list is empty on return and fills only when the box is answered, so read it
            // after the action that opened the box.
            return boxes;
        }
    }
}
