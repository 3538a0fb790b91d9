/*
 * Shows modal message dialogs through the application's own frmMessageBox form instead of the
 * system box. The shorter overloads fill in fixed defaults. One more overload shows a data object
 * in FormMessageBoxWithGrid.
 */
namespace DORSANEX.CommonLibrary
{
	using System;
	using System.Windows.Forms;

	public static class FMessageBox
	{
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon,
			MessageBoxDefaultButton defaultButton)
		{
			frmMessageBox Msg = new frmMessageBox(text, caption, buttons, icon, defaultButton);
			return Msg.ShowDialog();
		}
		/// <summary>
		/// When the default button is left out, it becomes Button2, here and in every shorter
		/// overload.
		/// </summary>
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			frmMessageBox Msg = new frmMessageBox(text, caption, buttons, icon, MessageBoxDefaultButton.Button2);
			return Msg.ShowDialog();
		}
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
		{
			// When the icon is left out, it becomes Stop, so a plain call still shows the stop
			// icon.
			frmMessageBox Msg = new frmMessageBox(text, caption, buttons, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button2);
			return Msg.ShowDialog();
		}
		public static DialogResult Show(string text, string caption)
		{
			frmMessageBox Msg = new frmMessageBox(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button2);
			return Msg.ShowDialog();
		}
		public static DialogResult Show(string text)
		{
			// With only the text given, the caption is a fixed string and the buttons are OK.
			frmMessageBox Msg = new frmMessageBox(text, "توجه", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button2);
			return Msg.ShowDialog();
		}

		public static DialogResult Show(string text, string caption, MessageBoxIcon icon, Object DataObject)
		{
			// The grid form is disposed once ShowDialog returns, because a modal form is only
			// hidden when it closes.
			using (FormMessageBoxWithGrid FM = new FormMessageBoxWithGrid(text, caption, icon, DataObject))
				return FM.ShowDialog();
		}
	}
}
