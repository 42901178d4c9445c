/// <summary>
/// A named Item carrying a selected flag, settable at construction and later.
/// </summary>
public class MultiSelectItem : Item
{
    public MultiSelectItem(string name, bool selected)
        : base(name)
    {
        this.Selected = selected;
    }

    public bool Selected { get; set; }
}
