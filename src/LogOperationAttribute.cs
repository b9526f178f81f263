using System;

namespace EvveVex.Executive
{
    /// <summary>
    /// Defines the preferred log facility.
    /// If not defined, or Enabled is left to be default (true), console logging is used.
    /// If Enabled is false, a NullLogFacility is used regardless of the type defined.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class LogOperationAttribute : Attribute
    {
        public const Boolean LOG_OPERATION = false;

        /// <summary>
        /// True if logging, false if not.
        /// </summary>
        public Boolean Enabled = true;
    }
}
