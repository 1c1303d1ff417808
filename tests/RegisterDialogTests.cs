using System.Windows.Forms;
using stateview;
using Xunit;

/// <summary>
/// 起動時のチェックの後、バージョン表示を8回クリックして開く登録ダイアログ
/// </summary>
public class RegisterDialogTests : MainWindowTest
{
    void OpenDialog(string serial)
    {
        OpenChecked();
        // The serial is stored after the start-up check, because that check rewrites it.
        StoreSerial(serial);
        // Set to true so each test can see whether the dialog clears it.
        Globals.ad_close_onoff = true;
        ClickVer(8);
        // A few updates are enough to open the form or popup. V stays non-null while it waits.
        Pump(5);
    }

    [Fact]
    public void RegisteringWithoutTheValidationAssemblyIsRefused()
    {
        // With no stored serial the form opens directly, with no popup first.
        OpenDialog(null);
        var rv = OpenedRegisterForm();
        Assert.Equal("", rv.textBox_ser.Text);
        int before = main.listBox_notice.Items.Count;

        rv.textBox_ser.Text = "ABCD-1234";
        rv.button_register.PerformClick();
        Pump(5);

        // A refused registration adds a notice, keeps the form open and stores nothing.
        Assert.True(main.listBox_notice.Items.Count > before);
        Assert.True(rv.Visible);
        Assert.NotNull(RegisterControl.V);
        Assert.Null(RegistryWork.Get_serial());
        Assert.True(Globals.ad_close_onoff);
    }

    [Fact]
    public void ClearErasesTheSerialAndCloses()
    {
        OpenDialog(null);
        var rv = OpenedRegisterForm();

        rv.button_clear.PerformClick();
        Pump();

        Assert.Equal("", RegistryWork.Get_serial());
        Assert.False(Globals.ad_close_onoff);
        Assert.True(rv.IsDisposed);
        Assert.Null(RegisterControl.V);
    }

    [Fact]
    public void CloseChangesNothingStored()
    {
        OpenDialog(null);
        var rv = OpenedRegisterForm();

        rv.button_close.PerformClick();
        Pump();

        Assert.True(rv.IsDisposed);
        Assert.Null(RegisterControl.V);
        Assert.Null(RegistryWork.Get_serial());
        Assert.True(Globals.ad_close_onoff);
    }

    [Fact]
    public void PopupOkOpensTheFormWithTheStoredSerial()
    {
        OpenDialog("ABCD-1234");
        // With a stored serial a popup asks first, and no form is open yet.
        Assert.Null(OpenedRegisterForm());

        ((Button)OpenedPopup().AcceptButton).PerformClick();
        Pump(5);

        Assert.Null(OpenedPopup());
        Assert.Equal("ABCD-1234", OpenedRegisterForm().textBox_ser.Text);
    }

    [Fact]
    public void PopupCancelEndsWithoutTheForm()
    {
        OpenDialog("ABCD-1234");

        ((Button)OpenedPopup().CancelButton).PerformClick();
        Pump();

        Assert.Null(RegisterControl.V);
        Assert.Empty(main.OwnedForms);
        // Cancel leaves the stored serial untouched.
        Assert.Equal("ABCD-1234", RegistryWork.Get_serial());
    }
}
