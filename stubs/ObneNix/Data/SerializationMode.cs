// Stands in for ObneNix.Data.SerializationMode of the ObneNix library, which no registry serves.
namespace ObneNix.Data
{
    public enum SerializationMode
    {
        Binary,
        Xml
    }
}
