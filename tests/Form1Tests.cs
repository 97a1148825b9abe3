/*
 * Drives Form1 through opening a cp1251 file, editing a grid cell and saving, and checks Data's
 * output lines and the saved bytes. The last test answers key_form from a timer, because feeding a
 * ZRST line without a КЦ waits on that dialog.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ReplaceText.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// This is the same code page that OpenFile reads with, so the Cyrillic text survives the
        /// round trip.
        /// </summary>
        static readonly Encoding Cp1251 = Encoding.GetEncoding(1251);

        /// <summary>
        /// One record whose ZRST line already has a КЦ, so opening it never waits on key_form.
        /// </summary>
        static readonly String[] Lines = {
            "FK|TXZR110|1", "TO|3300|Управление Федерального казначейства", "ZR|101|d|a|1|ООО Ромашка|z",
            "ZROSN|1|Договор 5|c|d|Счёт 7", AddDataTests.Zrst(AddDataTests.Kps010, "УП-1688") };

        static String WriteFile()
        {
            String path = Path.GetTempFileName();
            // CRLF goes between lines and after the last one, so the saved file can be compared
            // byte for byte.
            File.WriteAllText(path, String.Join("\r\n", Lines) + "\r\n", Cp1251);
            return path;
        }

        static DataGridView Grid(Form form)
        {
            return (DataGridView)form.Controls.Find("dataGridView1", true).Single();
        }

        [Fact]
        public void Open_reads_cp1251_file_into_rows_and_output_afresh()
        {
            var form = new Form1();
            String path = WriteFile();
            form.OpenFile(path);
            // Opening twice checks the reset: without the clearing in OpenFile, the list would
            // hold 10 lines and the grid two rows.
            form.OpenFile(path);

            Assert.Equal(Path.GetFileName(path), Data.name_of_opened_file);
            Assert.Equal(5, Data.UFK_list.Count);
            Assert.Equal("TO|3322|Отдел №22 Управления Федерального казначейства\r\n", Data.UFK_list[1]);
            var row = Assert.Single((BindingList<SampleRow>)Grid(form).DataSource);
            Assert.Equal("ООО Ромашка", row.AGENT);
            Assert.Equal("Договор 5", row.OSN);
        }

        [Fact]
        public void Edited_kc_reaches_the_output_line()
        {
            var form = new Form1();
            // Showing the form gives the grid a binding context, so the bound columns and the
            // editing control exist.
            form.Show();
            form.OpenFile(WriteFile());
            DataGridView grid = Grid(form);

            Assert.True(grid.Columns["AGENT"].ReadOnly);
            grid.CurrentCell = grid["KC", 0];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "КЦ-9";
            grid.EndEdit();
            form.Close();

            Assert.Equal(AddDataTests.Zrst(AddDataTests.Kps010, "КЦ-9") + "\r\n", Data.UFK_list[4]);
        }

        [Fact]
        public void Save_writes_cp1251_with_crlf()
        {
            new Form1().OpenFile(WriteFile());
            Data.fullname_of_saved_file = Path.GetTempFileName();
            Data.SaveFile();

            var expected = (String[])Lines.Clone();
            expected[1] = "TO|3322|Отдел №22 Управления Федерального казначейства";
            Assert.Equal(Cp1251.GetBytes(String.Join("\r\n", expected) + "\r\n"), File.ReadAllBytes(Data.fullname_of_saved_file));
        }

        [Fact]
        public void Missing_kc_is_asked_in_key_form()
        {
            // The dialog blocks Feed, so this timer ticks from the dialog's message loop, fills in
            // the code and presses OK.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                key_form dialog = Application.OpenForms.OfType<key_form>().FirstOrDefault();
                if (dialog == null) return;
                timer.Stop();
                dialog.Controls.Find("textBox1", true).Single().Text = "КЦ-3";
                dialog.AcceptButton.PerformClick();
            };
            timer.Start();
            var rows = AddDataTests.Feed("ZR|7|d|a|0|Агент|z", "ZROSN|1|Д|c|d|Осн", AddDataTests.Zrst(AddDataTests.Kps020, ""));

            Assert.Equal(AddDataTests.Zrst(AddDataTests.Kps020, "КЦ-3") + "\r\n", Data.UFK_list.Last());
            Assert.Equal("КЦ-3", rows.Single().KC);
        }
    }
}
