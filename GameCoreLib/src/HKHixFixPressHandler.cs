using System;

/// <summary>
/// The parser of one server command: exec reads the command's fields from HKNetWorkMessageBack.
/// A hot-fix script may hand back its own.
/// </summary>
public class HKHixFixPressHandler
{
    public int cmd;
    private readonly Action press;

    public HKHixFixPressHandler(int _cmd, Action _press)
    {
        cmd = _cmd;
        press = _press;
    }

    public void exec()
    {
        press();
    }
}
