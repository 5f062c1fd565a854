namespace TelnoRel.Repository.Configuration
{
    /// <summary>
    /// A configuration kept as XML.
    /// </summary>
    public interface IXmlConfiguration
    {
    }

    /// <summary>
    /// An XML configuration that is saved and loaded as T.
    /// </summary>
    public interface IXmlConfigurationWithPersistance<T>
    {
    }
}
