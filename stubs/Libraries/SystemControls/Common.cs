// Stand-ins for the maker's SystemControls dialogs: a note for one question, and one question's
// stored row.
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SystemControls.Common
{
    /// <summary>A note for one question, kept per question while the program runs.</summary>
    public class BijiFrame : Form
    {
        private static readonly Dictionary<string, string> notes = new Dictionary<string, string>();
        private readonly string resId;
        private readonly TextBox noteBox;

        public BijiFrame(string resId)
        {
            this.resId = resId;
            string note;
            notes.TryGetValue(resId, out note);
            noteBox = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical, Text = note ?? "" };
            Controls.Add(noteBox);
            ClientSize = new Size(400, 300);
            StartPosition = FormStartPosition.CenterParent;
            Text = resId;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            notes[resId] = noteBox.Text;
            base.OnFormClosed(e);
        }
    }

    /// <summary>Lists the question's row from JFT_Problem, each column with its value.</summary>
    public class ProblemSyn : Form
    {
        public ProblemSyn(string resId, string sign)
        {
            ListView list = new ListView { View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true };
            list.Columns.Add("", 150);
            list.Columns.Add("", 300);
            DataTable table = new SystemHelpLibrary.BLL.JFT_Problem().GetProblemById(resId);
            foreach (DataRow row in table.Rows)
            {
                foreach (DataColumn column in table.Columns)
                {
                    list.Items.Add(new ListViewItem(new string[] { column.ColumnName, row[column].ToString() }));
                }
            }
            Controls.Add(list);
            ClientSize = new Size(460, 300);
            StartPosition = FormStartPosition.CenterParent;
            Text = sign + " " + resId;
        }
    }
}
