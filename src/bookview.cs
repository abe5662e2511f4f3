/*
 * Lists readers found as subfolders of "Chitatel" under the startup path, filters them with the
 * search box, and on a row click fills the upper grid with that reader's current books and the
 * lower grid with the read ones. The button moves the selected current book's file into the
 * reader's read-books subfolder and mirrors the move in both grids. The button depends on a reader
 * row and a book row already being selected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WindowsFormsApp1
{
    public partial class bookview : Form
    {
        public bookview()
        {
            InitializeComponent();
        }

        private void bookview_Load(object sender, EventArgs e)
        {
            chit.Rows.Clear();
            // Directory.GetDirectories throws if the "Chitatel" folder does not exist.
            string[] folders = Directory.GetDirectories(Path.Combine(Application.StartupPath, "Chitatel"));
            foreach (var folder in folders)
            {
                // Each reader folder's first file by name is read and split on whitespace; it needs at
                // least eight tokens or indexing below throws and the form fails to load.
                string[] text = File.ReadAllText(Directory.GetFiles(folder).Min()).Split();
                // The parsed number goes into the first cell, and the click handlers turn it back
                // into a string to use as the reader's folder name.
                int number = int.Parse(text[0]);
                // Tokens 5 to 7, the birth date of the profile's third line, are joined with spaces
                // into one cell.
                string birthDate = text[5] + " " + text[6] + " " + text[7];
                string surname = text[2];
                string firstName = text[3];
                chit.Rows.Add(number, birthDate, surname, firstName);
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Matching is a case-insensitive substring test on every cell, so an empty box matches
            // any row with a non-null value and shows it again.
            string filtrText = textBox1.Text.ToLower();
            foreach (DataGridViewRow row in chit.Rows)
            { bool found = false;
                // The grid's placeholder new row is skipped and stays visible.
                if (!row.IsNewRow)
                {
                    foreach(DataGridViewCell cell in row.Cells)
                    {
                        if (cell.Value != null && cell.Value.ToString().ToLower().Contains(filtrText))
                        {
                            found=true;
                            break;
                        }    
                    }    
                    row.Visible = found;
                }
            }    
        }

        private void chit_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                boookb.Rows.Clear();
            boook.Rows.Clear();
            // Takes the folder name from the first cell of the first selected reader row. With no
            // selection or a missing folder, the exception is swallowed, leaving the grids cleared
            // or partly filled.
            string readerFolder = Path.Combine(Application.StartupPath, "Chitatel", chit.SelectedRows[0].Cells[0].Value.ToString()+"\\");
                foreach (var filePath in Directory.GetFiles(readerFolder))
                {
                    // The first file by name is the profile file that
                    // bookview_Load parses, so it is left out of the current-books list.
                    if (filePath == Directory.GetFiles(readerFolder).Min())
                    {
                        continue;
                    }
                    string fileName = Path.GetFileNameWithoutExtension(filePath);
                    boook.Rows.Add(fileName);
                }
                // Read books are plain files in a fixed subfolder, and each is shown by its name
                // without the extension.
                string readFolder = Path.Combine(Application.StartupPath, "Chitatel", chit.SelectedRows[0].Cells[0].Value.ToString(), "Прочитанные_книги");
                foreach (var filePath in Directory.GetFiles(readFolder))
                {
                    string fileName = Path.GetFileNameWithoutExtension(filePath);
                    boookb.Rows.Add(fileName);
                }
            }
            catch { }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // The path is rebuilt from the displayed name plus ".txt". For example, "Book1"
                // resolves to "Book1.txt", so only .txt files can be moved.
                string filePath = Path.Combine(Application.StartupPath, "Chitatel", chit.SelectedRows[0].Cells[0].Value.ToString(), boook.SelectedRows[0].Cells[0].Value.ToString() + ".txt");
                var row = boook.SelectedRows[0];
                string fileName = Path.GetFileName(filePath);
                string readPath = Path.Combine(Application.StartupPath, "Chitatel", chit.SelectedRows[0].Cells[0].Value.ToString(), "Прочитанные_книги", fileName);
                // File.Move throws if the target already exists. The grids change only after a
                // successful move, and any failure shows the same message.
                File.Move(filePath, readPath);
                boook.Rows.Remove(row);
                boookb.Rows.Add(Path.GetFileNameWithoutExtension(fileName));
            }
            catch { MessageBox.Show("💔  Нечего не выбранно для переноса  😭"); }
        }
    }
}
