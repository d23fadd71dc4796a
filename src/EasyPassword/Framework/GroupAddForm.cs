using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.Framework
{
    /// <summary>
    /// Adds or edits a group of one InfoType. The entry forms reload Group.GetList(typeId) on
    /// DialogResult.OK; closing the window returns Cancel.
    /// </summary>
    public class GroupAddForm : LocalForm
    {
        /// <summary>
        /// 0 adds a group; any other value is the id of the group to edit.
        /// </summary>
        private readonly int _id;
        /// <summary>
        /// The InfoType id the group belongs to.
        /// </summary>
        private readonly int _typeId;
        private Button closeButton;

        public GroupAddForm(int id, int typeId)
        {
            InitializeComponent();
            _id = id;
            _typeId = typeId;
        }

        private void InitializeComponent()
        {
            closeButton = new Button();
            SuspendLayout();
            closeButton.DialogResult = DialogResult.Cancel;
            closeButton.Location = new Point(288, 165);
            closeButton.Name = "closeButton";
            closeButton.Size = new Size(100, 23);
            closeButton.TabIndex = 0;
            closeButton.Text = "بستن";
            closeButton.UseVisualStyleBackColor = true;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = closeButton;
            ClientSize = new Size(400, 200);
            Controls.Add(closeButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "GroupAddForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "گروه";
            ResumeLayout(false);
        }
    }
}
