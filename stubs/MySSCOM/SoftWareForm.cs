// Stand-in for MySSCOM.SoftWareForm, the software repository window of the maker's shared library
// MySSCOM, which cannot be had here. A plain form that lets the "示例软件仓库" menu open its window.
using System.Drawing;
using System.Windows.Forms;

namespace MySSCOM
{
    public class SoftWareForm : Form
    {
        public SoftWareForm()
        {
            Text = "示例软件仓库";
            ClientSize = new Size(360, 120);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "Software repository (stand-in for the MySSCOM library)"
            });
        }
    }
}
