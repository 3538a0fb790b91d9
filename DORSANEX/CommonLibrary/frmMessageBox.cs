/*
 * Shows a message with a picture and a row of answer buttons, all set up when the dialog is built.
 * The constructor runs the designer setup, then fills in the caption and text, picks the picture
 * from the icon's name and builds the buttons. GetAnswers fixes which answers appear and in what
 * order, GetButtonText labels each one, and SetButtons creates the buttons in that order and picks
 * the default.
 */
namespace DORSANEX.CommonLibrary
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DORSANEX.CommonLibrary.Properties;

    /// <summary>
    /// Modal message dialog with one button per answer of the MessageBoxButtons value. ShowDialog
    /// returns the DialogResult of the button pressed.
    /// </summary>
    internal class frmMessageBox : Form
    {
        private System.ComponentModel.IContainer components = null;
        private PictureBox picBox;
        private TextBox txtShowText;
        private FlowLayoutPanel pnlButtons;

        public frmMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // This must run first, because it creates picBox, txtShowText and pnlButtons, which
            // the next steps write to.
            this.InitializeComponent();
            this.Text = caption;
            txtShowText.Text = text;
            // Several MessageBoxIcon names share one value (Error, Hand and Stop; Exclamation and
            // Warning; Asterisk and Information), so ToString yields only one name per group;
            // SetPicBox lists cases for the names it handles.
            SetPicBox(icon.ToString());
            SetButtons(buttons, defaultButton);
        }

        /// <summary>
        /// The default button is focused and accepts Enter; where the value names a button that is
        /// not there, the first button is.
        /// </summary>
        private void SetButtons(MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
            List<Button> lstButtons = new List<Button>();
            // Each button goes into the panel and the list in answer order, so lstButtons[k] holds
            // the k-th answer from GetAnswers.
            foreach (DialogResult answer in GetAnswers(buttons))
            {
                Button btn = new Button();
                btn.DialogResult = answer;
                // The name is btn followed by the result's enum name, for example btnYes.
                btn.Name = "btn" + answer;
                btn.Size = new System.Drawing.Size(87, 25);
                btn.Text = GetButtonText(answer);
                btn.UseVisualStyleBackColor = true;
                pnlButtons.Controls.Add(btn);
                lstButtons.Add(btn);
            }
            // Button2 maps to 1, Button3 to 2 and any other value to 0. With YesNo and Button3,
            // index 2 is past the two buttons, so the next line falls back to Yes.
            int index = defaultButton == MessageBoxDefaultButton.Button3 ? 2 : defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
            if (index >= lstButtons.Count) index = 0;
            this.AcceptButton = lstButtons[index];
            this.ActiveControl = lstButtons[index];
        }

        /// <summary>
        /// The array order is the button order. OK, and any value not listed, gives a single OK
        /// answer.
        /// </summary>
        private static DialogResult[] GetAnswers(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new DialogResult[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.YesNoCancel:
                    return new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.RetryCancel:
                    return new DialogResult[] { DialogResult.Retry, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new DialogResult[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                default:
                    return new DialogResult[] { DialogResult.OK };
            }
        }

        /// <summary>
        /// The default label covers OK and any result not listed.
        /// </summary>
        private static string GetButtonText(DialogResult answer)
        {
            switch (answer)
            {
                case DialogResult.Cancel:
                    return "انصراف";
                case DialogResult.Yes:
                    return "بله";
                case DialogResult.No:
                    return "خیر";
                case DialogResult.Retry:
                    return "تلاش مجدد";
                case DialogResult.Abort:
                    return "لغو";
                case DialogResult.Ignore:
                    return "نادیده گرفتن";
                default:
                    return "تایید";
            }
        }

        /// <summary>
        /// The picture is chosen by the icon's name, as in FormMessageBoxWithGrid.
        /// </summary>
        private void SetPicBox(string icon)
        {
            // None, or any name without a case here, leaves picBox with no image.
            switch (icon)
            {
                case "Asterisk":
                case "Information":
                    picBox.Image = Resources.Information;
                    break;
                case "Error":
                case "Hand":
                    picBox.Image = Resources.Error;
                    break;
                case "Exclamation":
                    picBox.Image = Resources.Exclamation;
                    break;
                case "Question":
                    picBox.Image = Resources.Question;
                    break;
                case "Stop":
                    picBox.Image = Resources.Stop;
                    break;
                case "Warning":
                    picBox.Image = Resources.Warning;
                    break;
            }
        }

        /// <summary>
        /// The container is disposed only if one was created; the base call then disposes the form
        /// and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places a 60 by 60 stretched picture, a borderless read-only multiline text beside it and
        /// the button panel below, in a fixed right-to-left dialog centered on screen.
        /// </summary>
        private void InitializeComponent()
        {
            this.picBox = new System.Windows.Forms.PictureBox();
            this.txtShowText = new System.Windows.Forms.TextBox();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.SuspendLayout();
            // 
            // picBox
            // 
            this.picBox.Location = new System.Drawing.Point(12, 12);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(60, 60);
            this.picBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBox.TabIndex = 4;
            this.picBox.TabStop = false;
            // 
            // txtShowText
            // 
            this.txtShowText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtShowText.Location = new System.Drawing.Point(78, 12);
            this.txtShowText.Multiline = true;
            this.txtShowText.Name = "txtShowText";
            this.txtShowText.ReadOnly = true;
            this.txtShowText.Size = new System.Drawing.Size(310, 60);
            this.txtShowText.TabIndex = 5;
            this.txtShowText.TabStop = false;
            // 
            // pnlButtons
            // 
            this.pnlButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.pnlButtons.Location = new System.Drawing.Point(12, 80);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(376, 32);
            this.pnlButtons.TabIndex = 1;
            // 
            // frmMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 120);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.txtShowText);
            this.Controls.Add(this.picBox);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMessageBox";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
