/// <summary>
/// One plane entry, with integer price, blood and speed plus name and synopsis text.
/// </summary>
public class _PlanePrice
{
    public int Price { get; set; }
    public string Name { get; set; }
    public int Blood { get; set; }
    public int Speed { get; set; }
    public string Synopsis { get; set; }
}
