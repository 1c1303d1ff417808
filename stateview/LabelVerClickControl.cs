/*
 * Counts rapid clicks with a small state machine whose states are methods taking an init flag. Run
 * handles one click by calling Update until the end state is current. Each state picks its
 * successor through SetNextAction, and Update makes that successor current on its next pass,
 * calling it with init true only on that first pass. A click within two seconds of the previous
 * one raises m_count; otherwise the count restarts at 1. Once m_count equals SCRT, the next click
 * opens the dialog only if mode matches Message_ahj.Touki(), and it resets the count either way.
 */
using System.Collections.Generic;

public class LabelVerClickControl
{
    private System.Action<bool> GoAction;
    private System.Action<bool> NextAction;
    private bool NoUpdate;

    private List<System.Action<bool>> actionList = new List<System.Action<bool>>();
    public string mode;
    private const double ClickTime = 2;//秒
    private const double ClickWait = 3.0;
    private const double SuccessTime = 10.0;
    public readonly int SCRT = 7;
    public int m_count;
    private System.DateTime latestTime = System.DateTime.MinValue;
    private bool WantAction;

    private void OpenTextEdit()
    {
        RegisterControl.Invoke(RegisterControl.Mode.dialog);
    }

    /// <summary>
    ///それぞれの状態でするべき事で次の状態へ移行
    /// </summary>
    public void Update()
    {
        // Normally one state runs per call. The loop repeats only if the running state set
        // NoUpdate, which lets it hand over to its successor within the same call.
        while (true)
        {
            bool goFlag = false;

            if (NextAction != null)
            {
                GoAction = NextAction;
                NextAction = null;
                goFlag = true;
            }

            // Cleared before each state runs, so a flag left by an earlier state does not cause an
            // extra pass.
            NoUpdate = false;
            if (GoAction != null)
                GoAction(goFlag);

            if (!NoUpdate)
                break;
        }
    }

    /// <summary>
    ///次の状態の関数を設定
    /// </summary>
    /// <param name="next_action"></param>
    private void SetNextAction(System.Action<bool> next_action)
    {
        NextAction = next_action;
    }

    private bool SameAction(System.Action<bool> action)
    {
        return GoAction == action;
    }

    private bool IsSetNowAction()
    {
        return NextAction != null;
    }

    private void SetNoUpdate() { NoUpdate = true; }

    private void SetAction(System.Action<bool> action, System.Action<bool> error)
    {
        // Error handlers form a stack at the front of actionList. StopAction pops the most recent
        // one, and calling it on an empty list throws.
        actionList.Insert(0, error);
        SetNextAction(action);
    }

    private void StopAction()
    {
        System.Action<bool> action = actionList[0];
        actionList.RemoveAt(0);
        SetNextAction(action);
    }

    public void Start()
    {
        SetNextAction(start);
    }

    public bool IsEnd()
    {
        // Delegate equality compares both method and target, so this becomes true once end is the
        // current state, which Run checks after every Update.
        return SameAction(end);
    }

    public void Run()
    {
        int maxUpdate = 100000;
        Start();
        // One click needs five Update calls, for example start, clickn_dec, click0, clickn, end.
        // Reaching maxUpdate therefore means the chain never arrived at end.
        for (int i = 0; i <= maxUpdate; i++)
        {
            if (i >= maxUpdate)
                throw new System.SystemException(Message_ahj.loop_err());
            Update();

            if (IsEnd())
                break;
        }
    }
    private void click0(bool init)
    {
        // latestTime starts at DateTime.MinValue, so the first click always takes the click1 path.
        // Example: clicks at 0.0s and 1.5s give m_count 1, then 2; a third click at 4.0s resets it
        // to 1.
        if ((System.DateTime.Now - latestTime).TotalSeconds < ClickTime)
            SetNextAction(clickn);
        else
            SetNextAction(click1);
    }

    private void click1(bool init)
    {
        if (init)
        {
            m_count = 1;
            latestTime = System.DateTime.Now;
        }
        // The init guard keeps the count and timestamp from changing again if this state runs more
        // than once before it leaves.
        if (!IsSetNowAction())
            SetNextAction(end);
    }

    private void clickn(bool init)
    {
        if (init)
        {
            m_count++;
            latestTime = System.DateTime.Now;
        }
        if (!IsSetNowAction())
            SetNextAction(end);
    }

    private void clickn_dec(bool init)
    {
        // The count is checked before this click is counted, so the click after the seventh quick
        // click reaches click_mode_check. That click is neither timed nor counted.
        if (m_count == SCRT)
            SetNextAction(click_mode_check);
        else
            SetNextAction(click0);
    }

    private void click_success(bool init)
    {
        if (init)
        {
            OpenTextEdit();
            m_count = 0;
        }
        if (!IsSetNowAction())
            SetNextAction(end);
    }

    private void click_mode_check(bool init)
    {
        // Any other mode discards the streak without opening the dialog.
        if (mode == Message_ahj.Touki())
            SetNextAction(click_success);
        else
            SetNextAction(click_cancel);
    }

    private void click_cancel(bool init)
    {
        if (init)
            m_count = 0;
        if (!IsSetNowAction())
            SetNextAction(end);
    }

    private void end(bool init)
    {

    }

    private void start(bool init)
    {
        // start always goes to clickn_dec, so the threshold is checked before the new click is
        // timed.
        if (!IsSetNowAction())
            SetNextAction(clickn_dec);
    }

    private void condition(System.Action<bool> action)
    {
        // condition and condition_stop set a successor only when none is pending, and choose on
        // WantAction being true or false respectively.
        if (!IsSetNowAction() && WantAction)
            SetNextAction(action);
    }

    private void condition_stop(System.Action<bool> action)
    {
        if (!IsSetNowAction() && !WantAction)
            SetNextAction(action);
    }
}
