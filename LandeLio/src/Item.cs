/// <summary>
/// A named list item; list templates bind a row to its Name.
/// </summary>
public class Item
{
    public Item(string name)
    {
        this.Name = name;
    }

    public string Name { get; set; }
}
