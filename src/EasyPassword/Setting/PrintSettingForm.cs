/*
 * Shows a print-settings control in a dialog, calling its Init only after InitializeComponent
 * creates it.
 */
using System;
using ValdaLor.Forms;

namespace EasyPassword.Setting
{
    public partial class PrintSettingForm : LocalForm
    {
        public PrintSettingForm()
        {
            InitializeComponent();
            printSettings1.Init();
        }

        private void PrintSettingForm_Load(object sender, EventArgs e)
        {
        }
    }
}
