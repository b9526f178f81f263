using System;
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
    /// <summary>
    /// A service contract version: major and minor.
    /// </summary>
    [DataContract]
    public class ContractVersionData : IComparable<ContractVersionData>
    {
        /// <summary>
        /// No version: sorts below every version.
        /// </summary>
        public static readonly ContractVersionData None = new ContractVersionData(-1, -1);

        public ContractVersionData(int major, int minor)
        {
            Major = major;
            Minor = minor;
        }

        [DataMember]
        public int Major { get; set; }

        [DataMember]
        public int Minor { get; set; }

        public int CompareTo(ContractVersionData other)
        {
            if (other == null)
            {
                return 1;
            }

            return Major != other.Major ? Major.CompareTo(other.Major) : Minor.CompareTo(other.Minor);
        }
    }

    /// <summary>
    /// The contract version of a service contract.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
    public class ContractVersionAttribute : Attribute, IComparable
    {
        public ContractVersionAttribute(int major, int minor)
        {
            ContractVersion = new ContractVersionData(major, minor);
        }

        public ContractVersionData ContractVersion { get; }

        public int CompareTo(object other)
        {
            return ContractVersion.CompareTo((other as ContractVersionAttribute)?.ContractVersion);
        }
    }

    /// <summary>
    /// The contract version that introduced a callback operation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class CallbackOperationIntroducedOnDateAttribute : ContractVersionAttribute
    {
        public CallbackOperationIntroducedOnDateAttribute(int major, int minor)
            : base(major, minor)
        {
        }
    }
}
