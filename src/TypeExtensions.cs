/*
 * Extension methods on Type that find the highest ContractVersionAttribute declared on a type or
 * its interfaces, gather the OperationContractAttribute methods of a type together with those of
 * every interface it inherits, and produce a type's default value. Version lookups go through
 * GetMaxServiceVersion, and method lookups go through the recursive GetMethods walk.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using EvveVex.Executive.Resources;

namespace EvveVex.Executive
{

    /// <summary>
    /// Provides extension methods for System.Type objects.
    /// </summary>
    public static class TypeExtensions
    {

        public static ContractVersionData GetContractVersion(this Type type)
        {
            // Attributes on the type's interfaces count too, so a type that declares no version of
            // its own still reports its interfaces' highest version.
            return GetMaxServiceVersion(type);
        }

        public static ContractVersionData GetCallbackVersion(this Type type)
        {
            // The result is the largest of the per-method versions, taken over operations found on
            // the type and on all its inherited interfaces.
            return type.GetMethodsWithOperationContractAttribute().Select(mi => mi.GetMaxOperationIntroducedInContractVersion()).Max();
        }

        /// <summary>
        /// Gets all methods tagged with OperationContractAttribute
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static IEnumerable<MethodInfo> GetMethodsWithOperationContractAttribute(this Type type)
        {
            // Passing false means only attributes written directly on each method count, but the
            // method list already spans the interfaces.
            return GetMethods(type).Where(mi => mi.GetCustomAttributes(typeof(OperationContractAttribute), false).Length != 0);
        }

        /// <summary>
        /// Recursively gets all methods
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private static IEnumerable<MethodInfo> GetMethods(Type type)
        {
            // A set is used because the same interface can be reached along several inheritance
            // paths, and its methods must appear once.
            var inheritedMethods = new HashSet<MethodInfo>();
            GetMethodsRecursively(type, inheritedMethods);
            return inheritedMethods;
        }

        private static void GetMethodsRecursively(
            Type type,
            ISet<MethodInfo> methods)
        {
            methods.UnionWith(type.GetMethods());
            foreach (Type childType in type.GetInterfaces())
            {
                GetMethodsRecursively(childType, methods);
            }
        }

        /// <summary>
        /// Calls to this method are compiled only into DEBUG builds.
        /// </summary>
        [Conditional("DEBUG")]
        private static void CheckContractVersionIsNotDecreasing(Type serviceType)
        {
            foreach (Type childType in serviceType.GetInterfaces())
            {
                var serviceContractVersion =
                    serviceType.GetCustomAttributes(
                        typeof(ContractVersionAttribute), false)
                               .Cast<ContractVersionAttribute>()
                               .Max();

                if (serviceContractVersion != null)
                {
                    var operationContractVersion = serviceContractVersion.ContractVersion;

                    var childContractVersion =
                        GetMaxServiceVersion(childType);
                }
            }
        }

        private static ContractVersionData GetMaxServiceVersion(Type serviceType)
        {
            // Union drops repeated attribute instances, and Max picks the greatest by the
            // attribute's own ordering; when no attribute exists the sequence is empty and Max
            // returns null, which leads to None below.
            var serviceContractVersion = 
                serviceType.GetCustomAttributes(typeof(ContractVersionAttribute), true)
                           .Union(
                               serviceType.GetInterfaces().SelectMany(
                                   interfaceType =>
                                   interfaceType.GetCustomAttributes(
                                       typeof(ContractVersionAttribute), true)))
                           .Cast<ContractVersionAttribute>()
                           .Max();

            if (serviceContractVersion != null)
            {
                return serviceContractVersion.ContractVersion;
            }

            return ContractVersionData.None;
        }

        /// <summary>
        /// Gets the default value of a type, which is null for most types but zero for value types without explicit 
        /// default constructors (except nullable, for which it is null).
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Object GetDefaultValue(this Type type)
        {
            // For example, int yields a boxed 0, while int? and string both yield null.
            return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
        }
    }
}
