namespace stateview
{
    public static class Globals
    {
        /// <summary>
        /// メインウィンドウ (登録フォームとポップアップの owner)
        /// </summary>
        public static MainForm bbx;

        /// <summary>
        /// 広告を閉じられるか。起動時のチェックが設定する
        /// </summary>
        public static bool ad_close_onoff;

        /// <summary>
        /// メインウィンドウのお知らせ一覧へ追加する。モーダルではないので状態遷移は止まらない
        /// </summary>
        public static void NoticeToUser_warning(string mes)
        {
            bbx.listBox_notice.Items.Add(mes);
        }
    }
}
