using System.Text;

namespace QuaveRel.ConfigProvider
{
    public sealed partial class ConfigDataProvider
    {
        /// <summary>
        /// The corpus encodings (GB2312, BIG5) are code pages that .NET knows only once their
        /// provider is registered, so it is registered before any configured encoding is read.
        /// </summary>
        static ConfigDataProvider()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }
    }
}
