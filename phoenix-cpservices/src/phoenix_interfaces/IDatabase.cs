namespace phoenix_interfaces
{
    /// <summary>The database role of a codeplug services engine (CPhoenixCPServices); no caller uses it through this type.</summary>
    public interface IDatabase
    {
    }
}
