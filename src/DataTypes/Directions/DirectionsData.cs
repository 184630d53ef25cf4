using Utils;

namespace DataTypes.Directions
{
    /// <summary>
    /// A directions request whose changes the page logic listens to.
    /// </summary>
    public class DirectionsData : Bindable
    {
    }
}
