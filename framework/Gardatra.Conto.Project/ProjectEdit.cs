/*
 * ProjectEdit is a drop-down of projects that loads the Project table when its handle is created
 * and again each time it opens, keeping the selected Id across reloads. ProjectBrowserHandler owns
 * the query and a dialog whose grid edits the same table in memory, then writes each changed row
 * back with its own command.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Gardatra.Base;

namespace Gardatra.Conto.Project
{
    // Project picker: a combo of the projects (table Project); SelectedValue is the project's Id.
    public class ProjectEdit : Gardatra.Custom.CComboBox
    {
        public ProjectEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DisplayMember = "Name";
            ValueMember = "Id";
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // A DataSource set by the caller is kept; the table is loaded only when nothing is
            // bound.
            if (DesignMode || DataSource != null) return;
            Reload();
        }

        // Projects added in the project list since show up when the list opens.
        protected override void OnDropDown(EventArgs e)
        {
            if (!DesignMode) Reload();
            base.OnDropDown(e);
        }

        private void Reload()
        {
            object value = SelectedValue;
            DataSource = ProjectBrowserHandler.LoadProjects();
            // After rebinding, the previous selection is put back by Id, and -1 is used when
            // nothing was selected.
            SelectedValue = value ?? -1;
        }
    }

    // The project list: add, rename and delete projects.
    public class ProjectBrowserHandler
    {
        internal static DataTable LoadProjects()
        {
            DataTable table = new DataTable("Project");
            // SqlDataAdapter opens and closes the connection for Fill itself.
            using (SqlDataAdapter da = new SqlDataAdapter("SELECT Id, Name FROM Project ORDER BY Name", Gardatra.Db.ConnectionManager.GetSqlConnection())) da.Fill(table);
            return table;
        }

        public DialogResult ShowDialog()
        {
            using (ProjectDialog dialog = new ProjectDialog()) return dialog.SafeShowDialog();
        }

        private class ProjectDialog : DialogBase
        {
            private readonly DataTable mProjects = LoadProjects();
            private readonly DataGridView mGrid = new DataGridView { Dock = DockStyle.Fill, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

            public ProjectDialog()
            {
                Text = "Projektek";
                ClientSize = new Size(400, 300);
                mGrid.AutoGenerateColumns = false;
                mGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = "Projekt neve" });
                mGrid.DataSource = mProjects;
                DataPanel.Controls.Add(mGrid);
            }

            /// <summary>
            /// Commits the cell edit and the current-row edit first, so a name still being typed
            /// counts as a change.
            /// </summary>
            protected override bool HasChanges() { mGrid.EndEdit(); mGrid.BindingContext[mProjects].EndCurrentEdit(); return mProjects.GetChanges() != null; }

            protected override void RejectChanges() { mProjects.RejectChanges(); }

            protected override void AcceptChanges()
            {
                Connection.Open();
                try
                {
                    // Deleted, modified and added rows are written in table order, each by its own
                    // command, without a transaction.
                    foreach (DataRow row in mProjects.Select(null, null, DataViewRowState.Deleted | DataViewRowState.ModifiedCurrent | DataViewRowState.Added))
                    {
                        bool deleted = row.RowState == DataRowState.Deleted;
                        // Added or edited rows with no name are skipped, so an empty new row is
                        // not inserted.
                        if (!deleted && row.IsNull("Name")) continue;
                        using (SqlCommand cmd = new SqlCommand(deleted ? "DELETE FROM Project WHERE Id = @Id" : row.RowState == DataRowState.Added
                            ? "INSERT INTO Project (Name) VALUES (@Name)" : "UPDATE Project SET Name = @Name WHERE Id = @Id", Connection))
                        {
                            // A deleted row's Id can be read only from its Original version. Both
                            // parameters are always added, and each statement uses only the ones
                            // it names.
                            cmd.Parameters.AddWithValue("@Id", deleted ? row["Id", DataRowVersion.Original] : row["Id"]);
                            cmd.Parameters.AddWithValue("@Name", deleted ? "" : row["Name"]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                finally { Connection.Close(); }
            }
        }
    }
}
