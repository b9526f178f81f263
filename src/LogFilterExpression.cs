/*
 * Describes one serializable filter term: a message parameter, an operator, a string value and an
 * invert flag, which LogMessageSupport.Matches evaluates against each message. The static
 * factories encode typed input into that string as enum names, decimal numbers, bool text or
 * DateTime.ToBinary numbers, and join several values with '|'. ToString and the operator-text
 * helpers render an expression for display. Value equality with a matching hash lets expressions
 * be compared or used as keys.
 */
using System;
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
	/// <summary>
	/// Lets the user filter the messages returned from the log service.
	/// </summary>
	[DataContract]
	public class LogFilterExpression : IEquatable<LogFilterExpression>
	{
		//	---------------------------------------------
		//	NOTE:
		//	   Value param for 'SourceType' and other types
		//	  that contain 'string's, can contain the
		//	  character '|'. The meaning of '|' is "OR".

		/// <summary>
		/// Value param for SourceType and others that contain 'strings', can contain the character '|'. The meaning of '|' is "OR"
		/// </summary>
		private const char SEPARATOR_CHAR = '|';

		//	---------------------------------------------

		/// <summary>
		/// Msg parameter to operate on.
		/// </summary>
		[DataMember]
		public LogParameterNames Parameter;

		/// <summary>
		/// Value to match msg parameter against.
		/// </summary>
		/// <see cref="SplitToValues(string)"/>
		[DataMember]
		public string Value;

		/// <summary>
		/// Operation to use when comparing parameter with value. <see cref="LogFilterExpression"/>
		/// </summary>
		[DataMember]
		public LogExpressionOperators Operation;

		/// <summary>
		/// Invert result of comparison. <see cref="LogFilterExpression"/>
		/// </summary>
		[DataMember]
		public Boolean InvertOperation;



		/// <summary>
		/// Initializes a new instance of the <see cref="LogFilterExpression"/> class.
		/// </summary>
		public LogFilterExpression()
		{

		}

		/// <summary>
		/// Creates a new instance of the LogFilterExpression class.
		/// </summary>
		/// <param name="parameter">The message property to be compared against the value.</param>
		/// <param name="value">The value to be compared against the message property value.</param>
		/// <param name="operation">The method of comparison.</param>
		/// <param name="invertOperation">Inverts the comperation result (Not).</param>
		private LogFilterExpression(LogParameterNames parameter, string value, LogExpressionOperators operation, Boolean invertOperation)
		{
			Parameter = parameter;
			Value = value;
			Operation = operation;
			InvertOperation = invertOperation;
		}

		/// <summary>
		/// Helper to split compound parameter values.
		/// </summary>
		/// <param name="expressionValue">The expression value.</param>
		/// <returns>Parameter values.</returns>
		public static string[] SplitToValues(string expressionValue)
		{
			// Splits on '|' only, with no escaping, so a single value that contains '|' becomes
			// several pieces, and a null argument throws. "Error|Warning" gives
			// ["Error","Warning"], and "A" gives ["A"].
			return expressionValue.Split(SEPARATOR_CHAR);
		}

		/// <summary>Creates a filter expresion that can be used to retrieve log messages with a specific log level.</summary>
		public static LogFilterExpression CreateExpressionLevel(LogExpressionOperators operation,LogLevel[] levels,bool invert)
		{
			// Returns null for no levels, which Matches treats as a term that matches everything.
			// Levels are joined by name, so [Error, Warning] becomes "Error|Warning". Only the In
			// operator reads more than one level from that string.
			if ((levels == null) || (levels.Length == 0)) return (null);
			string val	=	levels[0].ToString();
			for (int i=1;i < levels.Length;i++)	val	+=	SEPARATOR_CHAR+levels[i].ToString();
			return (new LogFilterExpression(LogParameterNames.Level,val,operation,invert));
		}

		/// <summary>Creates a filter expresion that can be used to retrieve log messages with a specific source type.</summary>
		public static LogFilterExpression CreateExpressionSourceType(LogExpressionOperators operation,LogSourceType[] type,bool invert)
		{
			// Uses the same encoding as CreateExpressionLevel, with source type names. Under In,
			// each name is tested separately with Equals, the only operator the SourceType matcher
			// supports.
			if ((type == null) || (type.Length == 0)) return (null);
			string val	=	type[0].ToString();
			for (int i=1;i < type.Length;i++)	val	+=	SEPARATOR_CHAR+type[i].ToString();
			return (new LogFilterExpression(LogParameterNames.SourceType,val,operation,invert));
		}

		public static LogFilterExpression CreateExpressionVisibility(LogVisibility visibility)
		{
			// Fixed to GreaterOrEqual without inversion, so it selects messages at or above the
			// given visibility by underlying byte value.
			return (new LogFilterExpression(LogParameterNames.Visibility,visibility.ToString(),LogExpressionOperators.GreaterOrEqual,false));
		}

		public static LogFilterExpression CreateExpressionHighPriority(LogExpressionOperators operation,bool value,bool invert)
		{
			// bool.ToString yields "True" or "False", which the matcher reads back with
			// bool.Parse.
			return (new LogFilterExpression(LogParameterNames.HighPriority,value.ToString(),operation,invert));
		}

		/// <summary>Creates a filter expresion that can be used to retrieve log messages with a specific host name.</summary>
		public static LogFilterExpression CreateExpressionSourceCaption(LogExpressionOperators operation,string value,bool invert)
		{
			// The value is checked against each source caption through StringsMatch, so Greater
			// and GreaterOrEqual mean "contains".
			return (new LogFilterExpression(LogParameterNames.SourceCaption,value,operation,invert));
		}

		/// <summary>Creates a filter expresion that can be used to retrieve log messages with a specific host id.</summary>
		public static LogFilterExpression CreateExpressionSourceId(LogExpressionOperators operation,string value,bool invert)
		{
			return (new LogFilterExpression(LogParameterNames.SourceId,value,operation,invert));

		}

		/// <summary>Creates a filter expresion that can be used to retrieve log messages with a specific server id.</summary>
		public static LogFilterExpression CreateExpressionMachineId(LogExpressionOperators operation,string value,bool invert)
		{
			// A null or empty id becomes LogMessageSupport.EmptyId, so messages stored under the
			// empty-Guid id can still be selected.
			if (string.IsNullOrEmpty(value))	value	=	LogMessageSupport.EmptyId;
			return (new LogFilterExpression(LogParameterNames.MachineId,value,operation,invert));
		}

		public static LogFilterExpression CreateExpressionMachineId(string[] machineIds, bool invert)
		{
			// Builds an In expression over the ids; ["a","b"] gives "a|b", which matches either
			// id. Null or empty input returns null.
			if ((machineIds == null) || (machineIds.Length == 0)) return null;
			string val = machineIds[0].ToString();
			for (int i = 1; i < machineIds.Length; i++) val += SEPARATOR_CHAR + machineIds[i];
			return (new LogFilterExpression(LogParameterNames.MachineId, val, LogExpressionOperators.In, invert));
		}

		/// <summary>Creates a filter expresion that can be used to retrieve log messages with a specific server name.</summary>
		public static LogFilterExpression CreateExpressionMachineName(LogExpressionOperators operation,string value,bool invert)
		{
			return (new LogFilterExpression(LogParameterNames.MachineName,value,operation,invert));
		}

		/// <summary>Creates a filter expresion that can be used to retrieve log messages with a specific User Id.</summary>
		public static LogFilterExpression CreateExpressionUserId(LogExpressionOperators operation,string value,bool invert)
		{
			return (new LogFilterExpression(LogParameterNames.UserId,value.ToString(),operation,invert));
		}

		/// <summary>Creates a filter expresion that can be used to retrieve log messages with a specific User Name.</summary>
		public static LogFilterExpression CreateExpressionUserName(LogExpressionOperators operation,string value,bool invert)
		{
			return (new LogFilterExpression(LogParameterNames.UserName,value,operation,invert));
		}

		/// <summary>Creates a filter expresion that can be used to retrieve log messages within a log interval.</summary>
		public static LogFilterExpression CreateExpressionTimeStamp(LogExpressionOperators operation,DateTime startTime,DateTime endTime,bool invert)
		{
			// Both ends are stored as DateTime.ToBinary numbers, which keep the DateTime kind so
			// the matcher can rebuild each time and convert it to UTC. The resulting two-value
			// string matches only under Between.
			long startDt	=	startTime.ToBinary();
			long endDt		=	endTime.ToBinary();
			return (new LogFilterExpression(LogParameterNames.TimeStamp,startDt.ToString()+SEPARATOR_CHAR+endDt.ToString(),operation,invert));
		}

		/// <summary>Creates a filter expresion that can be used to retrieve log messages with a specific sequence number.</summary>
		public static LogFilterExpression CreateExpressionSequenceNumber(LogExpressionOperators operation,UInt64 value,bool invert)
		{
			// Stored as a decimal string, which the matcher reads with ulong.Parse.
			return (new LogFilterExpression(LogParameterNames.SequenceNumber,value.ToString(),operation,invert));
		}

		/// <summary>Creates a filter expresion that can be used to retrieve log messages with a specific msg text.</summary>
		public static LogFilterExpression CreateExpressionMessageText(LogExpressionOperators operation,string value,bool invert)
		{
			// Compared against the formatted message text: case-insensitively for Equals, and as
			// containment for the ordering operators.
			return (new LogFilterExpression(LogParameterNames.MessageText,value,operation,invert));
		}


		#region Other

		public override string ToString()
		{
			string		val				=	Value;
			if (val == null)
			{
				val		=	string.Empty;
			}
			string		invertString	=	(InvertOperation) ? " NOT " : " ";
			// Renders Parameter.Format(), then NOT when inverted, then the operator symbol and the
			// value. An inverted Less on "5" reads as the formatted parameter followed by " NOT <
			// 5". A null Value prints as empty.
			return (Parameter.Format()+invertString+GetOperatorDescription(Operation)+" "+val);
		}	// ToString()

		/// <summary>
		/// Equals and any unlisted operator both print "=".
		/// </summary>
		public static string GetOperatorDescription(LogExpressionOperators operation)
		{
			switch (operation)
			{
				case LogExpressionOperators.Greater:			return (">");
				case LogExpressionOperators.GreaterOrEqual:		return (">=");
				case LogExpressionOperators.Less:				return ("<");
				case LogExpressionOperators.LessOrEqual:		return ("<=");
				case LogExpressionOperators.Between:			return ("BETWEEN");
				case LogExpressionOperators.In:					return ("IN");
				default:										return ("=");
			}
		}	// GetOperatorDescription()

		/// <summary>
		/// Reverse of GetOperatorDescription. Any unknown text, null included, falls back to
		/// Equals.
		/// </summary>
		public static LogExpressionOperators GetOperatorFromString(string description)
		{
			switch (description)
			{
				case ">":										return (LogExpressionOperators.Greater);
				case ">=":										return (LogExpressionOperators.GreaterOrEqual);
				case "<":										return (LogExpressionOperators.Less);
				case "<=":										return (LogExpressionOperators.LessOrEqual);
				case "BETWEEN":									return (LogExpressionOperators.Between);
				case "IN":										return (LogExpressionOperators.In);
				default:										return (LogExpressionOperators.Equals);
			}
		}	// GetOperatorFromString()

		#endregion

		#region Equality tests

		/// <summary>
		/// Requires the exact runtime type, so an instance of a derived type never equals a base
		/// instance, even with the same fields.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null) return (false);
			if (ReferenceEquals(this,obj)) return (true);
			if (obj.GetType() != typeof(LogFilterExpression)) return (false);
			return (Equals((LogFilterExpression)obj));
		}

		/// <summary>
		/// Value is compared ordinally and case-sensitively through Object.Equals, and two null
		/// Values count as equal.
		/// </summary>
		public bool Equals(LogFilterExpression other)
		{
			if (other == null)								return (false);
			if (ReferenceEquals(this,other))				return (true);
			return	(
						Object.Equals(other.Parameter,Parameter) &&
						Object.Equals(other.Value,Value) &&
						Object.Equals(other.Operation,Operation) &&
						other.InvertOperation.Equals(InvertOperation)
					);
		}	// Equals()

		/// <summary>
		/// Combines the same four fields Equals uses, multiplying by 397 and XOR-ing, so equal
		/// expressions hash equally. unchecked lets the product wrap instead of throwing.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				var result = Parameter.GetHashCode();
				result = (result * 397) ^ ((Value != null) ? (Value.GetHashCode()) : (0));
				result = (result * 397) ^ (Operation.GetHashCode());
				result = (result * 397) ^ (InvertOperation.GetHashCode());
				return (result);
			}
		}	// GetHashCode()

		/// <summary>Equality comparison with NULL handling.</summary>
		public static bool operator == (LogFilterExpression e1,LogFilterExpression e2)
		{
			// The object casts keep this operator from calling itself. Two nulls are equal through
			// the reference check.
			if (ReferenceEquals(e1,e2))								return (true);
			if (((object)e1)==null)									return (false);
			if (((object)e2)==null)									return (false);
			return (e1.Equals(e2));
		}

		/// <summary>Equality comparison with NULL handling.</summary>
		public static bool operator != (LogFilterExpression e1,LogFilterExpression e2)
		{
			return (!(e1==e2));
		}

		#endregion
	}
}
