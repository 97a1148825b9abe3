using System;
using System.Windows.Forms;

namespace ReplaceText
{
    /// <summary>
    /// Asks for the КЦ of a ZRST line that has none; OK leaves the entered code in Data.KC.
    /// </summary>
    partial class key_form : Form
    {
        public key_form()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Data.KC = textBox1.Text;
            Close();
        }
    }
}
