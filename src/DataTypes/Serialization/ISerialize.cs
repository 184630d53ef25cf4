using Windows.Data.Json;

namespace DataTypes.Serialization
{
    /// <summary>
    /// JSON persistence of a model object: Serialize writes it (and adds it to a parent object
    /// under name when one is given), Deserialize reads it back from root.
    /// </summary>
    public interface ISerialize<T>
    {
        JsonObject Serialize(string name, JsonObject node, JsonObject root);

        T Deserialize(string name, JsonObject root);
    }
}
