using System.Threading;
using stateview._5000_ViewForm.dialog_register;
using Xunit;

public class LabelVerClickTests : MainWindowTest
{
    [Fact]
    public void EightQuickClicksOpenTheRegisterForm()
    {
        OpenChecked();

        ClickVer(7);
        // Seven clicks start nothing.
        Assert.Null(RegisterControl.V);
        Assert.Equal(7, main.labelVerClick.m_count);

        ClickVer(1);
        // Stands in for timer ticks, which open the form.
        Pump(5);
        Assert.IsType<RegisterForm>(OpenedRegisterForm());
        Assert.Equal(0, main.labelVerClick.m_count);
    }

    [Fact]
    public void OutsideToukiTheEighthClickOnlyResetsTheCount()
    {
        OpenChecked();
        // With an empty mode the eighth click resets the count and opens nothing.
        main.labelVerClick.mode = "";

        ClickVer(8);
        Assert.Equal(0, main.labelVerClick.m_count);
        Assert.Null(RegisterControl.V);
        Assert.Empty(main.OwnedForms);
    }

    [Fact]
    public void AGapOfMoreThanTwoSecondsStartsTheCountAgain()
    {
        OpenChecked();

        ClickVer(3);
        // 2100 ms is longer than the two-second gap, so the next click counts as 1.
        Thread.Sleep(2100);
        ClickVer(1);
        Assert.Equal(1, main.labelVerClick.m_count);
    }
}
