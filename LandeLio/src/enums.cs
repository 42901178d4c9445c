namespace LandeLio
{
    public enum FMDialogResult
    {
        OK,
        Cancel,
        TimeOut,
        Previous,
        Next
    }

    public enum FMFormMode
    {
        Normal,
        Wizard,
    }
}
