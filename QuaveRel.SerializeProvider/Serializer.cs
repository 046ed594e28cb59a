using System.IO;
using NLog;

namespace QuaveRel.SerializeProvider
{
    public class Serializer
    {
        static System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter;
        static int providerIndex;

        static Serializer() 
        {
            formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            providerIndex = QuaveRel.ConfigProvider.ConfigCommon.Default.SerializeProviderIndex;
        }

        public static void Serialize<T>(Stream destination, T instance)
        {
            if(providerIndex == 0)
            {
                formatter.Serialize(destination, instance);
            }
            else if(providerIndex == 1)
            {
                ProtoBuf.Serializer.SerializeWithLengthPrefix<T>(destination, instance, ProtoBuf.PrefixStyle.Fixed32);
            }
            else
            {
                var logger = LogManager.GetCurrentClassLogger();
                logger.Error("Known format in ConfigCommon.Default.SerializeProvider: {0}", QuaveRel.ConfigProvider.ConfigCommon.Default.SerializeProviderCandidateSet[QuaveRel.ConfigProvider.ConfigCommon.Default.SerializeProviderIndex]);
            }
        }

        public static T Deserialize<T>(Stream source)
        {
            if(providerIndex == 0)
            {
                return (T)(formatter.Deserialize(source));   
            }
            else if(providerIndex == 1)
            {
                // protobuf-net 3 reads a collection such as a Dictionary at the root only once its
                // model knows the type, as serializing it in the same process would have made it.
                ProtoBuf.Serializer.PrepareSerializer<T>();
                return ProtoBuf.Serializer.DeserializeWithLengthPrefix<T>(source, ProtoBuf.PrefixStyle.Fixed32);
            }
            else
            {
                var logger = LogManager.GetCurrentClassLogger();
                logger.Error("Known format in ConfigCommon.Default.SerializeProvider: {0}", QuaveRel.ConfigProvider.ConfigCommon.Default.SerializeProviderCandidateSet[QuaveRel.ConfigProvider.ConfigCommon.Default.SerializeProviderIndex]);
                return default(T);
            }
        }
    }
}
