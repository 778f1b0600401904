/// <summary>
/// Root of the plane list, wrapping an array of plane price entries.
/// </summary>
public class _PlaneData 
{
    public _PlanePrice[] PlaneData { get; set; }
}
