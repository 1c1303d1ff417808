using System;
using System.Windows.Forms;

namespace stateview
{
    /// <summary>
    /// メインウィンドウ (Globals.bbx)
    /// </summary>
    public class MainForm : Form
    {
        public Label label_ver;
        public ListBox listBox_notice;
        public Timer timer_register;

        /// <summary>
        /// バージョン表示のクリック回数 (Touki モードでは素早く8回で登録ダイアログ)
        /// </summary>
        public LabelVerClickControl labelVerClick = new LabelVerClickControl() { mode = Message_ahj.Touki() };

        public MainForm()
        {
            InitializeComponent();
            // Set before Load fires, so popups raised by the start-up check are owned by this
            // window and appear in its OwnedForms.
            Globals.bbx = this;
        }

        void InitializeComponent()
        {
            label_ver = new Label() { Dock = DockStyle.Top, Text = "Ver " + Application.ProductVersion };
            listBox_notice = new ListBox() { Dock = DockStyle.Fill };
            timer_register = new Timer() { Interval = 100 };

            // 素早い2回目のクリックは DoubleClick になるので、それも1クリックとして数える
            label_ver.Click += label_ver_Click;
            label_ver.DoubleClick += label_ver_Click;
            timer_register.Tick += timer_register_Tick;
            Load += MainForm_Load;

            ClientSize = new System.Drawing.Size(480, 320);
            Controls.Add(listBox_notice);
            Controls.Add(label_ver);
            Text = "stateview";
        }

        void label_ver_Click(object sender, EventArgs e)
        {
            labelVerClick.Run();
        }

        /// <summary>
        /// Invoke は Update を1回しか実行しないので、残りの状態はここで進める
        /// </summary>
        void timer_register_Tick(object sender, EventArgs e)
        {
            // The timer keeps ticking after the check ends, and V is null then, so later ticks do
            // nothing.
            if (RegisterControl.V != null)
            {
                RegisterControl.V.Update();
            }
        }

        void MainForm_Load(object sender, EventArgs e)
        {
            // 起動時のライセンスチェック
            RegisterControl.Invoke(RegisterControl.Mode.check);
            // Started only after Invoke has run its first Update.
            timer_register.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer_register.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
