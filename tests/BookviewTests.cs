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
        readonly string chitatel = Path.Combine(Application.StartupPath, "Chitatel");

        public BookviewTests()
        {
            if (Directory.Exists(chitatel))
            {
                Directory.Delete(chitatel, true);
            }
            Reader("1", "1\r\nИванов Иван\r\n12 марта 2000 г.", "Обломов", "Война и мир");
            Reader("2", "2\r\nПетрова Анна\r\n3 мая 1995 г.", "Евгений Онегин", "Идиот", "Отцы и дети");
            // The program may be started from any folder.
            Environment.CurrentDirectory = Path.GetTempPath();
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

        DataGridViewRow[] Rows(DataGridView grid) =>
            grid.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow).ToArray();

        string[] Names(DataGridView grid) =>
            Rows(grid).Select(row => row.Cells[0].Value.ToString()).OrderBy(name => name).ToArray();

        // A click on a cell of the reader's row: the cell becomes current, then the grid raises CellMouseClick.
        void ClickReader(string nomer)
        {
            var row = Rows(chit).First(r => r.Cells[0].Value.ToString() == nomer);
            chit.CurrentCell = row.Cells[2];
            typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chit,
                new object[] { new DataGridViewCellMouseEventArgs(2, row.Index, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
        }

        [Fact]
        public void ReaderListHasARowPerReaderFolder()
        {
            var rows = Rows(chit).Select(row => row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value.ToString()).ToArray())
                .OrderBy(cells => cells[0]).ToArray();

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
    }
}
