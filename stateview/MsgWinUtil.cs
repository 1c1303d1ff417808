using System;
using System.Drawing;
using System.Windows.Forms;

namespace stateview
{
    public static class MsgWinUtil
    {
        /// <summary>
        /// 2ボタンのモードレスなポップアップ。回答 (OK / Cancel) は onAnswer へ一度だけ渡す。
        /// ボタン以外で閉じたら Cancel
        /// </summary>
        public static void Show2btnMsg(string head, string text, string caption, string okText, Action<DialogResult> onAnswer)
        {
            var f = new Form()
            {
                Text = caption,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                MaximizeBox = false,
                MinimizeBox = false,
                StartPosition = FormStartPosition.CenterParent,
                ClientSize = new Size(400, 220),
            };
            var label_head = new Label() { Text = head, Location = new Point(12, 12), Size = new Size(376, 24), Font = new Font(f.Font, FontStyle.Bold) };
            var label_text = new Label() { Text = text, Location = new Point(12, 40), Size = new Size(376, 130) };
            var button_ok = new Button() { Text = okText, Location = new Point(168, 180), Size = new Size(120, 28) };
            var button_cancel = new Button() { Text = "キャンセル", Location = new Point(296, 180), Size = new Size(92, 28) };

            button_ok.Click += (s, e) => { f.DialogResult = DialogResult.OK; f.Close(); };
            button_cancel.Click += (s, e) => { f.DialogResult = DialogResult.Cancel; f.Close(); };
            // FormClosed fires for every close, including the title-bar button, where DialogResult
            // is not OK. Anything but OK is reported as Cancel, so onAnswer only ever sees OK or
            // Cancel.
            f.FormClosed += (s, e) => onAnswer(f.DialogResult == DialogResult.OK ? DialogResult.OK : DialogResult.Cancel);

            f.Controls.AddRange(new Control[] { label_head, label_text, button_ok, button_cancel });
            // Enter presses OK and Esc presses Cancel. Tests also find the buttons through these
            // two properties.
            f.AcceptButton = button_ok;
            f.CancelButton = button_cancel;
            // Show returns at once, and the answer arrives later through onAnswer. Globals.bbx
            // must already be set to own the popup.
            f.Show(Globals.bbx);
        }
    }
}
