/*
 * Tests the bookview form against a throwaway Chitatel folder that each test rebuilds before
 * making a new form. A reader folder holds a profile named after its number, an empty .txt per
 * current book, and a Прочитанные_книги subfolder for read ones. Tests drive the form through its
 * named controls, raise grid clicks by reflection and catch message boxes with a timer, then check
 * both the grids and the files on disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApp1
{
    public class BookviewTests : IDisposable
    {
        readonly bookview form;
        readonly DataGridView chit, boook, boookb;
        /// <summary>
        /// An absolute path under the startup folder, so the tests still find it after the current
        /// directory moves to the temp folder.
        /// </summary>
        readonly string chitatel = Path.Combine(Application.StartupPath, "Chitatel");

        // xunit starts a timer on a pool thread as the run ends; Mono aborts if that first timer's thread
        // is made while the runtime shuts down, so the timer thread is started once, before the first test.
        static BookviewTests() => new System.Threading.Timer(state => { }).Dispose();

        public BookviewTests()
        {
            // xUnit builds a new instance for every test, so removing the folder first keeps files
            // moved by an earlier test from leaking in.
            if (Directory.Exists(chitatel))
            {
                Directory.Delete(chitatel, true);
            }
            // Profiles hold number, full name and date on separate lines, and the grid is expected
            // to split the name and drop the trailing "г.".
            Reader("1", "1\r\nИванов Иван\r\n12 марта 2000 г.", "Обломов", "Война и мир");
            Reader("2", "2\r\nПетрова Анна\r\n3 мая 1995 г.", "Евгений Онегин", "Идиот", "Отцы и дети");
            // The program may be started from any folder.
            Environment.CurrentDirectory = Path.GetTempPath();
            // The folders must exist before the form is made, and showing it lets whatever it does
            // on first showing run before the grids are read.
            form = new bookview();
            form.Show();
            chit = (DataGridView)form.Controls["chit"];
            boook = (DataGridView)form.Controls["boook"];
            boookb = (DataGridView)form.Controls["boookb"];
        }

        public void Dispose() => form.Dispose();

        void Reader(string nomer, string profile, string readBook, params string[] books)
        {
            // Books are written before the profile, so the profile need not be first in directory order.
            Directory.CreateDirectory(Path.Combine(chitatel, nomer, "Прочитанные_книги"));
            foreach (var book in books)
            {
                File.WriteAllText(Path.Combine(chitatel, nomer, book + ".txt"), "");
            }
            File.WriteAllText(Path.Combine(chitatel, nomer, nomer + ".txt"), profile);
            File.WriteAllText(Path.Combine(chitatel, nomer, "Прочитанные_книги", readBook + ".txt"), "");
        }

        /// <summary>
        /// The blank row a grid keeps for adding has null cells, so it is skipped; Names would
        /// throw on it.
        /// </summary>
        DataGridViewRow[] Rows(DataGridView grid) =>
            grid.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow).ToArray();

        /// <summary>
        /// Sorted because file enumeration order is not fixed and the tests compare whole arrays.
        /// </summary>
        string[] Names(DataGridView grid) =>
            Rows(grid).Select(row => row.Cells[0].Value.ToString()).OrderBy(name => name).ToArray();

        // A click on a cell of the reader's row: the cell becomes current, then the grid raises CellMouseClick.
        void ClickReader(string nomer)
        {
            var row = Rows(chit).First(r => r.Cells[0].Value.ToString() == nomer);
            // Column 2 here must match the column index given in the event arguments below.
            chit.CurrentCell = row.Cells[2];
            // OnCellMouseClick is protected, so reflection raises the event without a real mouse.
            typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chit,
                new object[] { new DataGridViewCellMouseEventArgs(2, row.Index, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
        }

        // ☟: MessageBox.Show blocks until it is closed, so a timer closes the message window and keeps its text
        // (Mono's message window holds it in msgbox_text). Null when no message showed.
        string ClickButton1()
        {
            string message = null;
            // A Forms timer ticks on the UI thread through the message loop the modal box runs, so
            // it can close the box while PerformClick is still blocked.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    // The list is copied first because closing a window changes OpenForms.
                    foreach (var window in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
                    {
                        message = (string)window.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
                        window.Close();
                    }
                };
                timer.Start();
                ((Button)form.Controls["button1"]).PerformClick();
            }
            // The timer is disposed once the click returns, so a click that shows nothing leaves
            // this null.
            return message;
        }

        [Fact]
        public void ReaderListHasARowPerReaderFolder()
        {
            var rows = Rows(chit).Select(row => row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value.ToString()).ToArray())
                .OrderBy(cells => cells[0]).ToArray();

            // Example: the profile with "Иванов Иван" and "12 марта 2000 г." becomes the row 1, 12
            // марта 2000, Иванов, Иван.
            Assert.Equal(2, rows.Length);
            Assert.Equal(new[] { "1", "12 марта 2000", "Иванов", "Иван" }, rows[0]);
            Assert.Equal(new[] { "2", "3 мая 1995", "Петрова", "Анна" }, rows[1]);
        }

        [Fact]
        public void SearchHidesReadersWithoutTheTextAndEmptyShowsAll()
        {
            var textBox1 = form.Controls["textBox1"];

            textBox1.Text = "ПЕТРОВА";
            Assert.Equal(new[] { "2" }, Rows(chit).Where(row => row.Visible).Select(row => row.Cells[0].Value.ToString()));

            textBox1.Text = "";
            Assert.All(Rows(chit), row => Assert.True(row.Visible));
        }

        [Fact]
        public void ClickingAReaderListsItsCurrentAndReadBooks()
        {
            ClickReader("2");
            Assert.Equal(new[] { "Идиот", "Отцы и дети" }, Names(boook));
            Assert.Equal(new[] { "Евгений Онегин" }, Names(boookb));

            ClickReader("1");
            Assert.Equal(new[] { "Война и мир" }, Names(boook));
            Assert.Equal(new[] { "Обломов" }, Names(boookb));
        }

        [Fact]
        public void MarkAsReadMovesTheSelectedBookIntoTheReadOnes()
        {
            ClickReader("1");
            boook.CurrentCell = Rows(boook)[0].Cells[0];

            Assert.Null(ClickButton1());
            Assert.False(File.Exists(Path.Combine(chitatel, "1", "Война и мир.txt")));
            Assert.True(File.Exists(Path.Combine(chitatel, "1", "Прочитанные_книги", "Война и мир.txt")));
            Assert.Empty(Names(boook));
            Assert.Equal(new[] { "Война и мир", "Обломов" }, Names(boookb));
        }

        [Fact]
        public void MarkAsReadThatCannotMoveShowsTheMessageAndKeepsTheBook()
        {
            // With no reader clicked there is nothing to move, so the message shows.
            Assert.Contains("Нечего не выбранно для переноса", ClickButton1());

            ClickReader("1");
            // A file already in the read folder makes the move fail, so the book must stay in the
            // current list.
            File.WriteAllText(Path.Combine(chitatel, "1", "Прочитанные_книги", "Война и мир.txt"), "");
            boook.CurrentCell = Rows(boook)[0].Cells[0];

            Assert.Contains("Нечего не выбранно для переноса", ClickButton1());
            Assert.True(File.Exists(Path.Combine(chitatel, "1", "Война и мир.txt")));
            Assert.Equal(new[] { "Война и мир" }, Names(boook));
        }
    }
}
