/*
 * A message window whose title, message and button text come from the caller; its button closes
 * it.
 */
using System;
using System.Windows.Forms;

namespace Dap
{
    public partial class MessageProMpt : Form
    {
        public MessageProMpt(string info, string title, string button)
        {
            InitializeComponent();
            this.Text = title;
            lab_Info.Text = info;
            btn_OK.Text = button;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
