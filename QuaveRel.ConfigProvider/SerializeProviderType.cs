/*
 * Names the serialization choices: the .NET default or Protocol Buffers.
 */
namespace QuaveRel.ConfigProvider
{
    public enum SerializeProviderType
    {
        DotNetDefault, ProtoBuf
    }
}
