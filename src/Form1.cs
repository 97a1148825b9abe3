using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

namespace ReplaceText
{
    partial class Form1 : Form
    {
        private BindingList<SampleRow> rows = new BindingList<SampleRow>();

        public Form1()
        {
            InitializeComponent();
            dataGridView1.DataSource = rows;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                OpenFile(dialog.FileName);
            }
        }

        /// <summary>
        /// Starts fresh, since Data keeps its values between files, and feeds the file to AddData
        /// line by line in file order.
        /// </summary>
        internal void OpenFile(String fullname)
        {
            Data.fullname_of_opened_file = fullname;
            Data.name_of_opened_file = Path.GetFileName(fullname);
            Data.UFK_list.Clear();
            Data.List_OF_Position.Clear();
            rows.Clear();
            foreach (String line in File.ReadAllLines(fullname, Encoding.GetEncoding(1251)))
            {
                new AddData(line, rows);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = Data.name_of_opened_file;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Data.fullname_of_saved_file = dialog.FileName;
                Data.SaveFile();
            }
        }

        /// <summary>
        /// Row i and List_OF_Position[i] belong to the same ZRST line, so the edited КЦ goes there.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Int32 position = Data.List_OF_Position[e.RowIndex];
            Data.UFK_list[position] = Data.InsertData(Data.UFK_list[position].TrimEnd('\r', '\n'), rows[e.RowIndex].KC) + "\r\n";
        }
    }
}
