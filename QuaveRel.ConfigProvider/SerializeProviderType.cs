namespace QuaveRel.ConfigProvider
{
    /// <summary>
    /// Names the available serialization kinds.
    /// </summary>
    enum SerializeProviderType
    {
        DotNetDefault, ProtoBuf
    }
}
