using System;
using System.Drawing;
using System.Windows.Forms;

namespace stateview._5000_ViewForm.dialog_register
{
    /// <summary>
    /// 実行者の登録フォーム。ボタンは m_evt にイベントを置き、RegisterControl の Register_wait_state_set が読む
    /// </summary>
    public class RegisterForm : Form
    {
        public TextBox textBox_ser;
        public Button button_register;
        public Button button_clear;
        public Button button_close;

        /// <summary>
        /// Only the last button pressed is kept. A second press before it is read overwrites the
        /// first.
        /// </summary>
        public string m_evt;

        public RegisterForm()
        {
            InitializeComponent();
        }

        void InitializeComponent()
        {
            var label_ser = new Label() { Text = "シリアル番号", Location = new Point(12, 15), Size = new Size(90, 20) };
            textBox_ser = new TextBox() { Location = new Point(108, 12), Size = new Size(300, 20) };
            button_register = new Button() { Text = "登録", Location = new Point(108, 48), Size = new Size(96, 28) };
            button_clear = new Button() { Text = "登録の消去", Location = new Point(210, 48), Size = new Size(96, 28) };
            button_close = new Button() { Text = "閉じる", Location = new Point(312, 48), Size = new Size(96, 28) };

            button_register.Click += button_register_Click;
            button_clear.Click += (s, e) => m_evt = "Clear";
            button_close.Click += (s, e) => m_evt = "Close";

            Controls.AddRange(new Control[] { label_ser, textBox_ser, button_register, button_clear, button_close });
            ClientSize = new Size(420, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "実行者の登録";
        }

        void button_register_Click(object sender, EventArgs e)
        {
            // 入力されたシリアルを判定へ渡す
            RegisterControl.V.m_ser = textBox_ser.Text;
            // m_ser is set first, so the serial is already in place when "Register" is seen.
            m_evt = "Register";
        }
    }
}
