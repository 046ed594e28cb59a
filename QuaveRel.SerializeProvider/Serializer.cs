/*
 * Serializes and deserializes objects on a stream with either .NET's BinaryFormatter or
 * protobuf-net, depending on a provider read once from configuration. The static constructor fixes
 * both the formatter and the provider before either method runs, so changing the configuration
 * later has no effect in the same process. Any other provider value is logged and produces no
 * output.
 */
using System.IO;
using NLog;
using QuaveRel.ConfigProvider;

namespace QuaveRel.SerializeProvider
{
    public class Serializer
    {
        static System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter;
        static SerializeProviderType provider;

        static Serializer() 
        {
            formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // An index outside the enum's defined values falls through to the logging branches in
            // both methods.
            provider = (SerializeProviderType)ConfigCommon.Default.SerializeProviderIndex;
        }

        public static void Serialize<T>(Stream destination, T instance)
        {
            if(provider == SerializeProviderType.DotNetDefault)
            {
                formatter.Serialize(destination, instance);
            }
            else if(provider == SerializeProviderType.ProtoBuf)
            {
                // Fixed32 writes a four-byte length before each message, so several objects can
                // share a stream, and Deserialize must read them with the same prefix style.
                ProtoBuf.Serializer.SerializeWithLengthPrefix<T>(destination, instance, ProtoBuf.PrefixStyle.Fixed32);
            }
            else
            {
                var logger = LogManager.GetCurrentClassLogger();
                // Logs the configured name at that index and writes nothing to the destination.
                logger.Error("Known format in ConfigCommon.Default.SerializeProvider: {0}", ConfigCommon.Default.SerializeProviderCandidateSet[ConfigCommon.Default.SerializeProviderIndex]);
            }
        }

        public static T Deserialize<T>(Stream source)
        {
            if(provider == SerializeProviderType.DotNetDefault)
            {
                return (T)(formatter.Deserialize(source));   
            }
            else if(provider == SerializeProviderType.ProtoBuf)
            {
                // protobuf-net 3 reads a collection such as a Dictionary at the root only once its
                // model knows the type, as serializing it in the same process would have made it.
                ProtoBuf.Serializer.PrepareSerializer<T>();
                return ProtoBuf.Serializer.DeserializeWithLengthPrefix<T>(source, ProtoBuf.PrefixStyle.Fixed32);
            }
            else
            {
                var logger = LogManager.GetCurrentClassLogger();
                logger.Error("Known format in ConfigCommon.Default.SerializeProvider: {0}", ConfigCommon.Default.SerializeProviderCandidateSet[ConfigCommon.Default.SerializeProviderIndex]);
                // Returns null for reference types and zero for value types.
                return default(T);
            }
        }
    }
}
