using System;
using stateview;
using Xunit;

public class RegisterControlTests : MainWindowTest
{
    [Fact]
    public void NoModeAddsTheNoticeAndEnds()
    {
        OpenChecked();
        int before = main.listBox_notice.Items.Count;

        // With mode none, one notice is added and the run ends.
        RegisterControl.Invoke(RegisterControl.Mode.none);
        Pump();

        Assert.Equal(before + 1, main.listBox_notice.Items.Count);
        Assert.Null(RegisterControl.V);
    }

    [Fact]
    public void StartUpCheckOfANewUserStoresAnEmptySerial()
    {
        StoreSerial(null);
        // Set to true so the test can see the check clear it.
        Globals.ad_close_onoff = true;

        OpenChecked();

        Assert.Equal("", RegistryWork.Get_serial());
        Assert.False(Globals.ad_close_onoff);
    }

    [Fact]
    public void StartUpCheckOfAnUncheckedSerialFailsRevalidationAndErasesIt()
    {
        StoreSerial("TEST-0000-0000");
        Globals.ad_close_onoff = true;

        OpenChecked();

        Assert.NotEmpty(main.listBox_notice.Items);
        Assert.Equal("", RegistryWork.Get_serial());
        Assert.False(Globals.ad_close_onoff);
    }

    [Fact]
    public void TheCheckDateKeepsItsFullValue()
    {
        StoreSerial(null);
        // With no stored date, the read gives MinValue.
        Assert.Equal(DateTime.MinValue, RegistryWork.Get_serial_checkdate());

        // 24時間より古い日時だけを保存する
        var d = new DateTime(2001, 2, 3, 4, 5, 6, DateTimeKind.Local).AddTicks(1234567);
        RegistryWork.Set_serial_checkdate(d);

        var read = RegistryWork.Get_serial_checkdate();
        // Ticks are compared, not the DateTime values, because DateTime equality ignores Kind.
        // 1234567 ticks is 0.1234567 s, all seven fraction digits of "o".
        Assert.Equal(d.Ticks, read.Ticks);
        Assert.Equal(d.Kind, read.Kind);
    }
}
