/*
 * Reads the callback-introduced attributes on a method, including inherited ones, and returns the
 * contract version of the highest one, or ContractVersionData.None when the method has none.
 */
using System.Linq;
using System.Reflection;

namespace EvveVex.Executive
{

    public static class MethodInfoExtensions
    {
        public static ContractVersionData GetMaxOperationIntroducedInContractVersion(this MethodInfo mi)
        {
            // Max ranks the attributes by their own comparison; on an empty sequence of a
            // reference type it returns null instead of throwing.
            var callbackOperationIntroducedOnDateAttribute = mi.GetCustomAttributes(typeof(CallbackOperationIntroducedOnDateAttribute), true).Cast<CallbackOperationIntroducedOnDateAttribute>().Max();
            if (callbackOperationIntroducedOnDateAttribute != null)
            {
                return callbackOperationIntroducedOnDateAttribute.ContractVersion;
            }

            return ContractVersionData.None;
        }
    }
}
