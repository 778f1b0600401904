/// <summary>
/// Root of the Ren data set, wrapping an array of _RenLevel entries.
/// </summary>
public class _RenData {
    public _RenLevel[] RenData { get; set; }
}
