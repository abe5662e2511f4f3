using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApp1
{
    public class BookviewTests : IDisposable
    {
        readonly bookview form;
        readonly DataGridView chit;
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
    }
}
