/*
 * ServerHostType holds the string forms of three server kinds and maps them to ServerProductType.
 * ProcessorInformation is a data contract describing a CPU.
 */
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
    public static class ServerHostType
    {
        public const string SANsymphony = "Standard";
        public const string ParallelServer = "Parallel";
        public const string VirtualSAN = "VSAN";

        public static ServerProductType ConvertProdutType(string type)
        {
            // Matching is exact and case-sensitive; any other text, null included, gives
            // ServerProductType.Unknown.
            switch (type)
            {
                case ServerHostType.SANsymphony: return ServerProductType.SANsymphony;
                case ServerHostType.ParallelServer: return ServerProductType.ParallelServer;
                case ServerHostType.VirtualSAN: return ServerProductType.VirtualSAN;
                default: return ServerProductType.Unknown;
            }
        }
    }

    [DataContract]
    public class ProcessorInformation
    {
        [DataMember]
        public ProcessorArchitecture CpuArchitecture;

        [DataMember]
        public string ProcessorName;

        [DataMember]
        public int NumberCores;

        [DataMember]
        public int NumberPhysicalCores;
    }
}
