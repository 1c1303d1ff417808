using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using stateview;
using stateview._5000_ViewForm.dialog_register;
using Xunit;

// テストは静的状態とレジストリを共有するので1つずつ実行する
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// レジストリと静的状態 (RegisterControl.V, Globals) を保存して後で戻し、メインウィンドウを操作する
/// </summary>
public abstract class MainWindowTest : IDisposable
{
    /// <summary>
    /// Only these two values are saved and restored.
    /// </summary>
    static readonly string[] names = { "serial", "serial_checkdate" };

    readonly bool keyExisted;
    readonly object[] values = new object[names.Length];
    readonly RegistryValueKind[] kinds = new RegistryValueKind[names.Length];
    /// <summary>
    /// Statics are captured when each test instance is created, before the test changes them.
    /// </summary>
    readonly MainForm bbx = Globals.bbx;
    readonly bool ad_close_onoff = Globals.ad_close_onoff;
    readonly RegisterControl v = RegisterControl.V;

    protected MainForm main;

    protected MainWindowTest()
    {
        using (var key = Registry.CurrentUser.OpenSubKey(RegistryWork.KeyPath))
        {
            keyExisted = key != null;
            // When the key is missing the loop is skipped and every saved value stays null.
            for (int i = 0; i < names.Length && key != null; i++)
            {
                values[i] = key.GetValue(names[i]);
                // The kind is kept, so the restore writes the same registry type back.
                if (values[i] != null) kinds[i] = key.GetValueKind(names[i]);
            }
        }
    }

    public void Dispose()
    {
        // The window and its timer are disposed before the statics are put back.
        main?.Dispose();
        Globals.bbx = bbx;
        Globals.ad_close_onoff = ad_close_onoff;
        RegisterControl.V = v;

        if (keyExisted == false)
        {
            // The key did not exist before the test, so the whole key goes, including values the
            // test added. false means no exception if it is already gone.
            Registry.CurrentUser.DeleteSubKeyTree(RegistryWork.KeyPath, false);
            return;
        }
        using (var key = Registry.CurrentUser.CreateSubKey(RegistryWork.KeyPath))
        {
            for (int i = 0; i < names.Length; i++)
            {
                // The value was absent before the test, so it is removed. false means no exception
                // if it is absent now.
                if (values[i] == null) key.DeleteValue(names[i], false);
                else key.SetValue(names[i], values[i], kinds[i]);
            }
        }
    }

    /// <summary>
    /// シリアルを保存する (null なら消す)。認証日時は常に消す
    /// </summary>
    protected static void StoreSerial(string serial)
    {
        using (var key = Registry.CurrentUser.CreateSubKey(RegistryWork.KeyPath))
        {
            // With no check date the stored serial reads as never checked, because the date reads
            // back as MinValue.
            key.DeleteValue("serial_checkdate", false);
            if (serial == null) key.DeleteValue("serial", false);
            else key.SetValue("serial", serial);
        }
    }

    /// <summary>
    /// プログラムと同じくメインウィンドウを開く (Load で起動時のチェックが始まる)
    /// </summary>
    protected void Open()
    {
        main = new MainForm();
        // Show raises Load, which starts the check and the timer.
        main.Show();
    }

    /// <summary>
    /// メインウィンドウを開き、起動時のチェックを終わらせる
    /// </summary>
    protected void OpenChecked()
    {
        Open();
        Pump();
        Assert.Null(RegisterControl.V);
    }

    /// <summary>
    /// メインウィンドウのタイマーの代わり
    /// </summary>
    protected static void Pump(int n = 50)
    {
        // Calls Update directly instead of waiting for ticks. It stops as soon as V becomes null,
        // so n is only an upper bound.
        for (int i = 0; i < n && RegisterControl.V != null; i++)
        {
            RegisterControl.V.Update();
        }
    }

    protected void ClickVer(int n)
    {
        // OnClick is protected, so reflection raises Click as a user click would. DoubleClick is
        // never raised here, so each call counts once.
        var onClick = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
        for (int i = 0; i < n; i++)
        {
            onClick.Invoke(main.label_ver, new object[] { EventArgs.Empty });
        }
    }

    protected RegisterForm OpenedRegisterForm()
    {
        // SingleOrDefault throws if two register forms are owned, so a duplicate fails the test.
        return main.OwnedForms.OfType<RegisterForm>().SingleOrDefault();
    }

    protected Form OpenedPopup()
    {
        // Any owned form other than the register form counts as the popup.
        return main.OwnedForms.SingleOrDefault(f => !(f is RegisterForm));
    }
}
