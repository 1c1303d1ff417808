public static class Message_ahj
{
    /// <summary>
    /// LabelVerClickControl.Run のループ上限の例外メッセージ
    /// </summary>
    public static string loop_err()
    {
        return "クリック処理がループの上限に達しました。";
    }

    /// <summary>
    /// クリックで登録ダイアログを開けるモード名
    /// </summary>
    public static string Touki()
    {
        return "登記";
    }
}
