/*
 * Runs software registration as a polled state machine whose states are Action<bool> methods.
 * Invoke creates an instance and runs its first step, Run drives one to the end, and each Update
 * promotes the queued state and calls it, passing true on that first call. In check mode a stored
 * serial is validated again once its last check date plus 24 hours has passed; in dialog mode the
 * user is asked and a registration form is shown and polled for events. Validation uses an object
 * created by reflection from PSGGEditorView.dll, and the outcome updates the stored serial, the
 * check date and the ad close flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using static stateview.MsgWinUtil;
using static stateview.Globals;
using static stateview.RegistryWork;

public class RegisterControl
{
    /// <summary>
    /// check validates a stored serial automatically, dialog runs the user-facing registration, and
    /// none or any other value only notifies and ends.
    /// </summary>
    public enum Mode
    {
        none,
        check,
        dialog
    }
    /// <summary>
    /// Set to this instance by the start state and cleared by the end state, so it is non-null only
    /// while a run is in progress.
    /// </summary>
    public static RegisterControl V;
    public Mode m_mode;

    /// <summary>
    /// Validation object created from the loaded assembly; non-null only while a validation runs,
    /// since RG_check clears it on completion and RG_create throws while it is set.
    /// </summary>
    dynamic obj;
    /// <summary>
    /// Static, so the dll is loaded at most once and shared by every instance; a failed load leaves
    /// it null and is tried again on the next RG_create.
    /// </summary>
    static Assembly asm;

    //----

    bool rg;
    /// <summary>
    /// Reset to None before the message is shown and set by the Dialog_state_set callback, so None
    /// means no choice yet.
    /// </summary>
    DialogResult msg_r;

    stateview._5000_ViewForm.dialog_register.RegisterForm rv;

    /// <summary>
    /// state is the method Update calls; new_state is the transition queued by Set, promoted on the
    /// next pass of Update and then called with true.
    /// </summary>
    Action<bool> state;
    Action<bool> new_state;
    /// <summary>
    /// Cleared before each state call; only when the called state sets it through Continue_set does
    /// Update loop again instead of returning.
    /// </summary>
    bool change;

    //----

    /// <summary>
    /// 登録とチェックの間隔
    /// </summary>
    TimeSpan wt;
    /// <summary>
    /// Deadline for the next check, computed on entry to Expiry_check_state_set as last check date
    /// plus wt.
    /// </summary>
    DateTime ec;
    public string m_ser;

    //----

    bool user_wait;

    //----

    string Get_serial()
    {
        return stateview.RegistryWork.Get_serial();
    }

    DateTime Get_serial_checkdate()
    {
        return stateview.RegistryWork.Get_serial_checkdate();
    }

    /// <summary>
    /// A missing file or failed load only raises a notice; asm then stays null, the creation call
    /// throws, that catch adds another notice, and obj stays null, so RG_check reports completion
    /// with rg false and the caller takes its failure path.
    /// </summary>
    void RG_create()
    {
        // 判定 false , 判定 NG
        rg = false;

        // 判定中のオブジェクトがある
        if (obj != null) throw new SystemException("LI_LI_LLI");

        // dll を読み込む
        try
        {
            if (asm == null)
            {
                // 同じフォルダからdllを読み込む
                var file = Path.Combine(
                    Path.GetDirectoryName(Assembly.GetEntryAssembly().Location),
                    "PSGGEditorView.dll");

                if(File.Exists(file))
                {
                    asm = Assembly.LoadFrom(file);
                }
                else
                {
                    Notice("ファイルがありません。日本語は推奨しません。ごめんなさい。PSGGEditorView.dll");
                }
            }
        }
        catch (SystemException)
        {
            Notice("参照が無効");
        }

        // アクチベートする
        try
        {
            obj = Activator.CreateInstance(asm.GetType("StatView.AI.LIL.LILI"));
        }
        catch (SystemException)
        {
            Notice("バグ");
        }

        // シリアルを判定用オブジェクトへ渡す
        if (obj != null)
        {
            obj.PSGG(m_ser.Trim());
        }
    }

    void RG_move()
    {
        if (obj != null)
        {
            obj.Move();
        }
    }

    /// <summary>
    /// Returns true when validation is finished; a null obj counts as finished with rg as it
    /// stands, otherwise obj.ok() decides, an empty or null obj.rg means success, other text is
    /// appended to the failure message, and obj is released so a new validation can start.
    /// </summary>
    bool RG_check()
    {
        // 判定済み
        if (obj == null) return true;

        // 判定の完了
        if (obj.ok())
        {
            rg = string.IsNullOrEmpty(obj.rg);

            dynamic mes = rg ? "登録が完了しました。" : "登録できませんでした。" + obj.rg;
            stateview.Globals.NoticeToUser_warning(mes);

            obj = null;
            return true;
        }

        return false;
    }

    bool RG_valid()
    {
        return rg;
    }

    void Notice(string mes)
    {
        NoticeToUser_warning(mes);
    }

    void Serial_create()
    {
        Set_serial("");
    }

    void Serial_move()
    {
        Set_serial(m_ser);
    }

    void Check_set()
    {
        // 認証日時の記録
        Set_serial_checkdate(DateTime.Now);
    }

    /// <summary>
    /// Shows a two-button message without blocking; Manual_dialog_popup_state_set polls
    /// Dialog_check on each Update until the callback stores a result, and only OK counts as
    /// consent.
    /// </summary>
    void Dialog_create()
    {
        msg_r = DialogResult.None;

        // 「アップデートのお知らせです」ポップアップ
        Show2btnMsg(
            "アップデートのお知らせです。",
            "ソフトウェアライセンスの有効期限が切れました。\r\n更新のお知らせです。\r\nソフトウェア実行者の登録を行ってください。\r\n登録には1分ほどの時間がかかります。\r\n登録を開始しますか。",
            "更新メッセージ",
            "実行者の登録",
            Dialog_state_set);
    }

    bool Dialog_check()
    {
        return msg_r != DialogResult.None;
    }

    bool Dialog_valid()
    {
        return msg_r == DialogResult.OK;
    }

    void Register_create()
    {
        // 実行者の登録フォーム
        rv = new stateview._5000_ViewForm.dialog_register.RegisterForm();
        rv.textBox_ser.Text = m_ser;

        rv.Show(stateview.Globals.bbx);
    }

    void Register_move()
    {
        if (rv!=null)
        {
            rv.Close();
        }
    }

    /// <summary>
    /// Reads and clears the form's pending event so each event is handled once; rv exists here
    /// because Register_wait_state_set is first reached from Register_form_state_set.
    /// </summary>
    string Register_valid()
    {
        string s = rv.m_evt;
        rv.m_evt = null;
        return s;
    }

    /// <summary>
    /// A queued state replaces the current one and is called with true, otherwise the current one
    /// runs again with false. Example: after Start, the first Update calls Start_state_set with
    /// true, and it queues Mode_select_state_set for the next Update.
    /// </summary>
    public void Update()
    {
        // 続く
        for (; ; )
        {
            bool user = false;

            // 次の状態がある
            if (new_state != null)
            {
                state = new_state;
                new_state = null;

                // 状態の最初の呼び出し
                user = true;
            }

            change = false;

            if (state != null) state(user);

            // 続けない
            if (change == false) break;
        }
    }

    void Set(Action<bool> v)
    {
        new_state = v;
    }

    /// <summary>
    /// Delegate equality compares target and method, so a new delegate for End_state_set on this
    /// instance equals the stored one, which IsEnd relies on.
    /// </summary>
    bool Get(Action<bool> v)
    {
        return state == v;
    }

    bool Test()
    {
        return new_state != null;
    }

    void Continue_set()
    {
        change = true;
    }

    /// <summary>
    /// Saves the return state w at the front of the stack and moves to v; Pop resumes the most
    /// recently pushed state, and on an empty stack the List indexer throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    void Push(Action<bool> v, Action<bool> w)
    {
        stack.Insert(0, w);
        Set(v);
    }

    void Pop()
    {
        var f = stack[0];
        stack.RemoveAt(0);
        Set(f);
    }

    //----

    public void Start()
    {
        // 始まり
        Set(Start_state_set);
    }

    /// <summary>
    /// 終わり
    /// </summary>
    public bool IsEnd()
    {
        return Get(End_state_set);
    }

    /// <summary>
    /// Runs synchronously to the end state with at most 100000 Update calls; at i = 100000 it
    /// throws instead of running again.
    /// </summary>
    public void Run()
    {
        int lim = 100000;
        Start();

        for (int i = 0; i <= lim; i++)
        {
            if (i >= lim)
            {
                throw new SystemException("オブジェクトの時限爆弾");
            }

            if (IsEnd())
            {
                break;
            }

            Update();
        }
    }

    /// <summary>
    /// 状態
    /// 
    /// モードによる分岐
    /// </summary>
    void Mode_select_state_set(bool self)
    {
        // チェック
        if (m_mode == Mode.check)
        {
            // チェックの始まり
            Set(State_check_start_state_set);
        }
        else
        // ダイアログ
        if (m_mode == Mode.dialog)
        {
            // 手動登録の始まり
            Set(State_manual_start_state_set);
        }
        else
        {
            // モード指定なし
            Set(State_none_state_set);
        }
    }

    /// <summary>
    /// 状態
    /// 
    /// 登録フォームからの登録
    /// </summary>
    void Manual_register_state_set(bool self)
    {
        // ユーザ操作始まり
        if (self)
        {
            // Validation starts only on the first call; later calls keep moving it until RG_check
            // reports completion, and failure returns to the form wait so the user can try again.
            RG_create();
        }

        RG_move();

        // 判定中
        if (RG_check() == false)
        {
            return;
        }

        // RGの正当
        if (RG_valid())
        {
            Set(Manual_register_ok_state_set);
            return;
        }

        // 登録フォームの操作待ちへ戻る
        Set(Register_wait_state_set);
    }

    /// <summary>
    /// 状態
    /// 
    /// 実行者の登録フォームの表示
    /// </summary>
    void Register_form_state_set(bool self)
    {
        // ユーザ操作始まり
        if (self)
        {
            Register_create();
        }

        // The Test guard keeps a transition already queued during this call; the other one-shot
        // states use the same guard before their default next state.
        if (Test() == false)
        {
            // 登録フォームの操作待ち
            Set(Register_wait_state_set);
        }
    }

    /// <summary>
    /// 状態
    /// 
    /// 実行者の登録フォームを閉じる
    /// </summary>
    void Register_close_state_set(bool self)
    {
        Register_move();

        if (Test() == false)
        {
            Set(End_state_set);
        }
    }

    /// <summary>
    /// 状態
    /// 
    /// 実行者の登録フォームの操作待ち
    /// </summary>
    void Register_wait_state_set(bool self)
    {
        // 実行者の登録フォームのイベントを取得
        var evt = Register_valid();

        // 空
        if (evt == null) return;

        if (evt == "Register")
        {
            // 登録
            Set(Manual_register_state_set);
            return;
        }

        if (evt == "Close")
        {
            // 閉じる
            Set(Register_close_state_set);
            return;
        }

        if (evt == "Clear")
        {
            // 登録の消去
            Set(Manual_serial_clear_state_set);
            return;
        }

        // Unknown events queue this state again, so it is re-entered with self true; a null event
        // just keeps it polling.
        Set(Register_wait_state_set);
    }

    /// <summary>
    /// 状態
    /// 
    /// 広告を閉じられないようにする
    /// </summary>
    void Ad_close_off_state_set(bool self)
    {
        if (self)
        {
            stateview.Globals.ad_close_onoff = false;
        }

        if (Test() == false)
        {
            Set(End_state_set);
        }
    }

    /// <summary>
    /// 状態
    /// 
    /// 手動登録
    /// 
    /// 広告を閉じられないようにする
    /// </summary>
    void Manual_ad_close_off_state_set(bool self)
    {
        if (self)
        {
            stateview.Globals.ad_close_onoff = false;
        }

        if (Test() == false)
        {
            Set(Register_close_state_set);
        }
    }

    /// <summary>
    /// 状態
    /// 
    /// 広告を閉じられるようにする
    /// </summary>
    void Ad_close_on_state_set(bool self)
    {
        if (self)
        {
            stateview.Globals.ad_close_onoff = true;
        }

        if (Test() == false)
        {
            Set(End_state_set);
        }
    }

    /// <summary>
    /// 状態
    /// 
    /// 手動登録
    /// 
    /// 広告を閉じられるようにする
    /// </summary>
    void Manual_ad_close_on_state_set(bool self)
    {
        if (self)
        {
            stateview.Globals.ad_close_onoff = true;
        }

        if (Test() == false)
        {
            Set(Register_close_state_set);
        }
    }

    /// <summary>
    /// 状態
    /// 
    /// 終わり
    /// </summary>
    void End_state_set(bool self)
    {
        // Nothing is queued after this, so the machine stays here and IsEnd returns true.
        if (self)
        {
            V = null;
        }
    }

    /// <summary>
    /// 状態
    /// 
    /// モード指定なし
    /// </summary>
    void State_none_state_set(bool self)
    {
        if (self)
        {
            Notice("登録モードが指定されていません。");
        }

        if (Test() == false)
        {
            Set(End_state_set);
        }
    }

    /// <summary>
    /// 状態
    /// 
    /// 有効期限の確認
    /// </summary>
    void Expiry_check_state_set(bool self)
    {
        if (self)
        {
            // 期限 = 最終チェック + 間隔
            var d = Get_serial_checkdate();
            // Example: with wt of 24 hours, a last check 25 hours ago puts ec one hour in the past
            // and starts automatic registration, while one 23 hours ago goes to
            // Ad_close_on_state_set.
            ec = d + wt;
        }

        // 超過
        if (ec < DateTime.Now)
        {
            // 自動での再登録
            Set(Auto_register_state_set);
            return;
        }

        Set(Ad_close_on_state_set);
    }

    /// <summary>
    /// 状態
    /// 
    /// チェック間隔の設定
    /// </summary>
    void Interval_set_state_set(bool self)
    {
        if (self)
        {
            wt = TimeSpan.FromHours(24);
        }

        if (Test() == false)
        {
            Set(Expiry_check_state_set);
        }
    }

    /// <summary>
    /// 状態
    /// 
    /// チェックの始まり
    /// </summary>
    void State_check_start_state_set(bool self)
    {
        // シリアルの取得
        m_ser = Get_serial();

        // 空欄ではない
        if (String.IsNullOrEmpty(m_ser) == false)
        {
            Set(Interval_set_state_set);
            return;
        }

        // An empty stored serial skips validation and goes straight to clearing, ending with ad
        // closing turned off.
        Set(Serial_clear_state_set);
    }

    /// <summary>
    /// 状態
    /// 
    /// 手動登録の始まり
    /// </summary>
    void State_manual_start_state_set(bool self)
    {
        // シリアルの取得
        m_ser = Get_serial();

        // 空欄ではない
        if (String.IsNullOrEmpty(m_ser) == false)
        {
            // 確認のポップアップ
            Set(Manual_dialog_popup_state_set);
            return;
        }

        Set(Register_form_state_set);
    }

    /// <summary>
    /// 状態
    /// 
    /// シリアルの消去
    /// </summary>
    void Serial_clear_state_set(bool self)
    {
        if (self)
        {
            Serial_create();
            // The stored serial is emptied and the in-memory copy dropped, after which this path
            // ends with ad closing turned off.
            m_ser = null;
        }

        if (Test() == false)
        {
            Set(Ad_close_off_state_set);
        }
    }

    /// <summary>
    /// 状態
    /// 
    /// 手動登録
    /// 
    /// シリアルの消去
    /// </summary>
    void Manual_serial_clear_state_set(bool self)
    {
        if (self)
        {
            Serial_create();
            m_ser = null;
        }

        if (Test() == false)
        {
            Set(Manual_ad_close_off_state_set);
        }
    }

    /// <summary>
    /// 状態
    /// 
    /// 手動登録
    /// ポップアップ
    /// </summary>
    void Manual_dialog_popup_state_set(bool self)
    {
        // ユーザ操作始まり
        if (self)
        {
            // 実行者の登録のポップアップ
            Dialog_create();
        }

        // 未選択
        if (Dialog_check() == false)
        {
            return;
        }

        // OK
        if (Dialog_valid())
        {
            Set(Register_form_state_set);
            return;
        }

        // Any choice other than OK ends without showing the form.
        Set(End_state_set);
    }

    /// <summary>
    /// 状態
    /// 
    /// 自動での再登録
    /// </summary>
    void Auto_register_state_set(bool self)
    {
        // ユーザ操作始まり
        if (self)
        {
            RG_create();
        }

        RG_move();

        // 判定中
        if (RG_check() == false)
        {
            return;
        }

        // RGの正当
        if (RG_valid())
        {
            Set(Auto_register_ok_state_set);
            return;
        }

        // A failed automatic registration clears the stored serial, just as an empty serial does
        // at the check start.
        Set(Serial_clear_state_set);
    }

    /// <summary>
    /// 状態
    /// 
    /// 手動登録の成功
    /// </summary>
    void Manual_register_ok_state_set(bool self)
    {
        if (self)
        {
            // 登録処理と記録
            Serial_move();
            // The current time stored here is the last check date Expiry_check_state_set adds wt
            // to.
            Check_set();
        }

        if (Test() == false)
        {
            Set(Manual_ad_close_on_state_set);
        }
    }

    /// <summary>
    /// 状態
    /// 
    /// 自動登録の成功
    /// </summary>
    void Auto_register_ok_state_set(bool self)
    {
        if (self)
        {
            // 登録処理と記録
            Serial_move();
            Check_set();
        }

        if (Test() == false)
        {
            Set(Ad_close_on_state_set);
        }
    }

    /// <summary>
    /// 状態
    /// 
    /// 始まり
    /// </summary>
    void Start_state_set(bool self)
    {
        if (self)
        {
            V = this;
        }

        if (Test() == false)
        {
            Set(Mode_select_state_set);
        }
    }

    /// <summary>
    /// Queues v only when nothing is queued and user_wait is true; Other_set does the same for
    /// user_wait false.
    /// </summary>
    void Obj_set(Action<bool> v)
    {
        if (Test() == false)
        {
            // ユーザ操作待ち
            if (user_wait)
            {
                Set(v);
            }
        }
    }

    void Other_set(Action<bool> v)
    {
        if (Test() == false)
        {
            // ユーザ操作待ち
            if (user_wait == false)
            {
                Set(v);
            }
        }
    }

    /// <summary>
    /// Runs only the first step, which publishes the instance in V; later steps need further Update
    /// calls.
    /// </summary>
    public static void Invoke(Mode mode)
    {
        var reg = new RegisterControl() { m_mode = mode };
        reg.Start();
        reg.Update();
    }

    List<Action<bool>> stack = new List<Action<bool>>();

    /// <summary>
    /// Callback passed to Show2btnMsg; storing the result is what lets Dialog_check return true on
    /// the next poll.
    /// </summary>
    void Dialog_state_set(DialogResult r)
    {
        msg_r = r;
    }
}
