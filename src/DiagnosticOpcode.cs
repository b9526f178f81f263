using System;

namespace EvveVex.Executive
{
	/// <summary>
	/// An enumeration defining diagnostic opcodes supported by the <c>ExecutiveService.InvokeDiagnosticMethod</c> method.
	/// </summary>
	public enum DiagnosticOpcode : int
	{
		/// <summary>
		/// Opcode value for invoking <see cref="T:System.ServiceModel.FaultException"/> that contains 
		/// <see cref="T:EvveVex.Executive.ValidationException"/> as a detail of the fault.
		/// </summary>
		ThrowValidationException = 0,

		/// <summary>
		/// Opcode value for raising a wcf channel <see cref="T:System.Exception"/> by a server-side code inside a service operation.
		/// </summary>
		ThrowUnhandledException,

		/// <summary>
		/// Opcode value for raising an error-specific exception thrown, on the server side, by 
		/// <see cref="M:EvveVex.Executive.ExecutiveService.InvokeDiagnosticMethod(EvveVex.Executive.DiagnosticOpcode,System.Object)"/> method.
		/// </summary>
		ThrowGenericException,

		/// <summary>
		/// Opcode value for invoking the CLR <see cref="M:System.GC.Collect()"/> method on the server.
		/// </summary>
		GCCollect,

		/// <summary>
		/// Opcode value for putting memory pressure on the managed heap of the server. 
		/// This forces CLR to <see cref="M:System.GC.Collect()"/> managed memory whenever the specified cap is exceeded.
		/// You must provide a target memory cap, in MB, as the <i>input</i> argument of 
		/// <see cref="M:EvveVex.Executive.ExecutiveService.InvokeDiagnosticMethod(EvveVex.Executive.DiagnosticOpcode,System.Object)"/> for this opcode to work.
		/// If the input parameter is not provided, a default cap of 20MB (20 * 1024 * 1024) is used when putting the memory load.
		/// </summary>
		CreateMemoryPressure,

		/// <summary>
		/// Opcode value for retrieving the total number of bytes currently thought to be allocated 
		/// on the managed heap on the server. This method queries the CLR via call to <see cref="M:System.GC.GetTotalMemory(System.Boolean)"/>.
		/// </summary>
		GetGCMemory,

		/// <summary>
		/// Opcode value for retrieving the total number of objects allocated in the memory managed space on the server; 
		/// This method queries the CLR for a performance counter information via <see cref="T:System.Diagnostics.PerformanceCounter"/>.
		/// </summary>
		GetLiveObjectCount,

		/// <summary>
		/// Opcode value to log <i>input</i> argument on the storage server side.
		/// </summary>
		LogMessage,

		/// <summary>
		/// Opcode value to log <i>input</i> argument on the server side with details. 
		/// Input argument must be of the type <see cref="T:EvveVex.Executive.DetailedMessage"/>.
		/// </summary>
		LogMessageWithDetails,
		
		/// <summary>
		/// Opcode value used to start Executive Service.
		/// </summary>
		StartExecutive,
		
		/// <summary>
		/// Opcode value used to stop Executive Service.
		/// </summary>
		StopExecutive,

		/// <summary>
		/// Opcode value used to impersonate the non-authorized user.
		/// </summary>
		ImpersonateUser,

		/// <summary>
		/// Opcode value used to enable/disable detals in assert messages.
		/// </summary>
		AbortOnAssert,

		/// <summary>
		/// Opcode value for generating the failover scenario parent to child with argument (AggregateTaskId, GroupId)
		/// </summary>
		DemoteToChild,

		/// <summary>
		/// Opcode value for generating the failover scenario child to parent with argument (AggregateTaskId, GroupId)
		/// </summary>
		SwitchParent,

		/// <summary>
		/// Opcode value for locking system configuration. Argument is bool
		/// </summary>
		DisableClientPaths,

		/// <summary>
		/// Opcode value to change system access. Argument is bool.
		/// </summary>
		ChangeAccess
	}
}
