/*
 * Shows a fixed dialog of game buttons. Each button starts an executable found in
 * Spec.CurrentDirectory. If the file is missing, the full path it looked for is shown in a message
 * instead.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using EasyPassword.Properties;

namespace EasyPassword.Tools
{
    /// <summary>
    /// The games window (MainForm.gameMenuClick), shown modally. It offers the games its pictures
    /// name; each is a program of its own beside this one, which a click starts. A game that is
    /// not there is named in a message.
    /// </summary>
    public class GameForm : LocalForm
    {
        private Button game2048Button;
        private Button tetrisButton;
        private Button closeButton;

        public GameForm()
        {
            InitializeComponent();
        }

        private void StartGame(string fileName)
        {
            // The file name is joined to Spec.CurrentDirectory, so "Easy2048.exe" is looked for in
            // that folder only.
            string path = Path.Combine(Spec.CurrentDirectory, fileName);
            if (!File.Exists(path))
            {
                MessageBoxFa.Show("بازی یافت نشد:" + Environment.NewLine + path, Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            // Process.Start returns without waiting for the game, so this dialog stays open.
            Process.Start(path);
        }

        private void game2048Button_Click(object sender, EventArgs e)
        {
            StartGame("Easy2048.exe");
        }

        private void tetrisButton_Click(object sender, EventArgs e)
        {
            StartGame("EasyTetris.exe");
        }

        /// <summary>
        /// closeButton has no click handler: its DialogResult of Cancel ends the modal dialog, and
        /// as CancelButton it also answers Escape.
        /// </summary>
        private void InitializeComponent()
        {
            game2048Button = new Button();
            tetrisButton = new Button();
            closeButton = new Button();
            SuspendLayout();
            // game2048Button
            game2048Button.Image = Resources.Easy2048_64;
            game2048Button.Location = new Point(208, 12);
            game2048Button.Name = "game2048Button";
            game2048Button.Size = new Size(120, 110);
            game2048Button.TabIndex = 0;
            game2048Button.Text = "2048";
            game2048Button.TextImageRelation = TextImageRelation.ImageAboveText;
            game2048Button.UseVisualStyleBackColor = true;
            game2048Button.Click += game2048Button_Click;
            // tetrisButton
            tetrisButton.Image = Resources.EasyTetris_64;
            tetrisButton.Location = new Point(72, 12);
            tetrisButton.Name = "tetrisButton";
            tetrisButton.Size = new Size(120, 110);
            tetrisButton.TabIndex = 1;
            tetrisButton.Text = "تتریس";
            tetrisButton.TextImageRelation = TextImageRelation.ImageAboveText;
            tetrisButton.UseVisualStyleBackColor = true;
            tetrisButton.Click += tetrisButton_Click;
            // closeButton
            closeButton.DialogResult = DialogResult.Cancel;
            closeButton.Location = new Point(288, 140);
            closeButton.Name = "closeButton";
            closeButton.Size = new Size(100, 23);
            closeButton.TabIndex = 2;
            closeButton.Text = "بستن";
            closeButton.UseVisualStyleBackColor = true;
            // GameForm
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = closeButton;
            ClientSize = new Size(400, 175);
            Controls.Add(game2048Button);
            Controls.Add(tetrisButton);
            Controls.Add(closeButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "GameForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "بازی و سرگرمی";
            ResumeLayout(false);
        }
    }
}
