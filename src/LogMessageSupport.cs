/*
 * Builds log messages, turns them into text, orders them, and tests them against filter
 * expressions. Matches ANDs every expression, and each expression's result is inverted after it is
 * evaluated. Equals and In go through IsLogParamEqual, while all other operators go through a
 * switch on the parameter. Each field matcher parses the expression's string Value into the
 * field's type, so a value that fails to parse throws out of Matches. String fields share
 * StringsMatch, where the ordering operators test containment instead of order.
 */
using System;
using System.Linq;
using System.Net;
using System.Resources;
using EvveVex.Executive.Resources;

namespace EvveVex.Executive
{
	public static class LogMessageSupport
	{
		/// <summary>
		/// Computed once through GuidToId, so EmptyId is the id form of Guid.Empty.
		/// CreateExpressionMachineId puts it in place of a null or empty machine id.
		/// </summary>
		private static readonly string gEmptyId = GuidToId(Guid.Empty);

		public static string EmptyId
		{
			get
			{
				return gEmptyId;
			}
		}

		public static string GuidToId(Guid g)
		{
			return g.FormatAsId();
		}

		/// <summary>
		/// Returns Guid.Empty for null or unparsable text instead of throwing, so callers see a bad
		/// id and the empty id as the same value.
		/// </summary>
		public static Guid IdToGuid(string id)
		{
			Guid result;
			if (Guid.TryParse(id, out result)) return (result);

			return Guid.Empty;
		}

		/// <summary>
		/// NeedsAcknowledge always starts false. The machine id and sequence number are packed into
		/// a LogMessageId, which Compare uses as the tie-breaker after the timestamp.
		/// </summary>
		public static LogMessage CreateLogMessage(DateTime timeStamp,string machineId,string machineName,ulong sequenceNumber,LogLevel level,LogVisibility visibility,bool highPriority,string messageText,string[] messageData,string userId,string userName,string caller,LogSource[] sources)
		{
			return (new LogMessage()
			{
				TimeStamp				=	timeStamp,
				Id						=	new LogMessageId(machineId,sequenceNumber),
				MachineName				=	machineName,
				Level					=	level,
				Visibility				=	visibility,
				HighPriority			=	highPriority,
				NeedsAcknowledge		=	false,
				MessageText				=	messageText,
				MessageData				=	messageData,
				UserId					=	userId,
				UserName				=	userName,
				Caller					=	caller,
				Sources					=	sources
			});
		}

		/// <summary>
		/// Joins ids with ", " in source order, so sources A and B give "A, B". Null or empty
		/// Sources gives an empty string.
		/// </summary>
		public static string GetSourceIds(LogMessage msg)
		{
			if ((msg.Sources == null) || (msg.Sources.Length == 0)) return (string.Empty);
			string result	=	msg.Sources[0].SourceId;
			for (int i=1;i < msg.Sources.Length;i++)	result	+=	", "+msg.Sources[i].SourceId;
			return (result);
		}

		/// <summary>
		/// Joins captions the same way GetSourceIds joins ids.
		/// </summary>
		public static string GetSourceCaptions(LogMessage msg)
		{
			if ((msg.Sources == null) || (msg.Sources.Length == 0)) return (string.Empty);
			string result	=	msg.Sources[0].SourceCaption;
			for (int i=1;i < msg.Sources.Length;i++)	result	+=	", "+msg.Sources[i].SourceCaption;
			return (result);
		}

		/**
		 * <summary>Returns the log message text formatted with the embedded parameters.</summary>
		 */
		public static string GetFormattedMessage(LogMessage msg)
		{
			return (GetFormattedMessage(msg,null));
		}

		/// <summary>
		/// Get HTML formatted message.
		/// </summary>
		/// <param name="msg">Message.</param>
		/// <returns>Message text formatted.</returns>
		public static string GetHtmlFormattedMessage(LogMessage msg)
		{
			// Works in two passes. First every placeholder in braces is wrapped in bold-italic
			// markup, then string.Format fills it, so the markup ends up around the substituted
			// value.
			if (string.IsNullOrEmpty(msg.MessageText)) return (string.Empty);
			string s = msg.MessageText;
			string result = "";
			try
			{
				// Handle parameters in {} brackets.
				int l = s.IndexOf('{');
				int o = 0;
				// l is the next '{' to inspect and o is where the text not yet copied starts.
				// Trace "Disk {0} failed" with data ["D1"]: l=5, the '}' is at 7 and no '{'
				// follows, so "Disk " and "<b><i>{0}</i></b>" are appended and o becomes 8. The
				// tail " failed" is added after the loop, and Format gives "Disk <b><i>D1</i></b>
				// failed".
				while (l != -1)
				{
					if (l + 1 != s.Length) // avoid indexOutOfBounds if { is at end of message
					{
						if (s[l + 1] == '{') // escape sequence {{, so ignore and move on
							l = s.IndexOf('{', l + 2);
						else
						{
							result += s.Substring(o, l - o);
							o = l;
							int p = l + 1;
							int closingBrace = s.IndexOf('}', l);
							if (closingBrace != -1)
							{
								l = s.IndexOf('{', l + 1);
								// Wraps only when the '}' comes before the next '{'. If another
								// '{' comes first, this opener is left unwrapped and is later
								// copied as plain text with the rest.
								if ((l == -1) || (closingBrace < l))
								{
									result += "<b><i>{";
									result += s.Substring(p, closingBrace - p);
									result += "}</i></b>";
									o = closingBrace + 1;
								}
								else
									l = s.IndexOf('{', p + 1);
							}
							else
								l = -1;
						}
					}
					else
						l = -1;
				}

				// The markup is added even when MessageData is empty; then no Format runs and the
				// braces stay in the output. Data values are HTML-encoded before they are filled in.
				// Newlines become <br> only after formatting, so line breaks inside data values are
				// converted too.
				result += s.Substring(o);
				if ((msg.MessageData != null) && (msg.MessageData.Length > 0))	result = string.Format(result, Array.ConvertAll(msg.MessageData, WebUtility.HtmlEncode));
				result = result.Replace("\n", "<br>");
			}
			catch (FormatException)
			{
				// On a FormatException the raw text is returned without markup and without <br>
				// conversion.
				result = s;
			}

			return (result);
		}

		public static string GetFormattedMessage(LogMessage msg,ResourceManager resMgr)
		{
			// With a ResourceManager, MessageText is used as a resource key and the localized
			// string becomes the format. Without one, the text itself is the format.
			if (string.IsNullOrEmpty(msg.MessageText)) return (string.Empty);
			string s		=	(resMgr != null)	?	resMgr.GetString(msg.MessageText)	:	msg.MessageText;
			string result	=	s;
			try
			{
				// Formatting runs only when there is data, so literal braces in a message without
				// data stay as written. A malformed format, or too few data items, falls back to
				// the unformatted string.
				if ((msg.MessageData != null) && (msg.MessageData.Length > 0))	result	=	string.Format(s,msg.MessageData);
			}
			catch (FormatException)
			{
				result  =	s;
			}

			return (result);
		}

		/// <summary>
		/// Orders by TimeStamp unless ignoreTimeStamp is set, then by MachineId through string
		/// CompareTo, then by SequenceNumber. A null message sorts before any non-null one, and two
		/// nulls are equal through the reference check.
		/// </summary>
		public static int Compare(this LogMessage x,LogMessage y,bool ignoreTimeStamp)
		{
			if (Object.ReferenceEquals(x,y)) return (0);
			if (y == null) return  (+1);
			if (x == null) return (-1);

			if (!ignoreTimeStamp)
			{
				if (x.TimeStamp > y.TimeStamp) return (+1);
				if (x.TimeStamp < y.TimeStamp) return (-1);
			}
			int mres	=	x.Id.MachineId.CompareTo(y.Id.MachineId);
			if (mres != 0) return (mres);
			if (x.Id.SequenceNumber > y.Id.SequenceNumber) return (+1);
			if (x.Id.SequenceNumber < y.Id.SequenceNumber) return (-1);
			return (0); 
		}

		/// <summary>
		/// Shows only the time of day with milliseconds, for example "14:03:07.250: [level]
		/// ServerID = ...", and uses the message text formatted without resources.
		/// </summary>
		public static string ToString(LogMessage msg)
		{
			return (string.Format("{0}: [{1}] ServerID = {2}; SeqNum = {3}; Msg = {4}",msg.TimeStamp.ToString("HH:mm:ss.fff"),msg.Level,msg.Id.MachineId,msg.Id.SequenceNumber,GetFormattedMessage(msg)));
		}

		/// <summary>
		/// Every expression must match. A null or empty filter array matches everything, and null
		/// entries count as matches.
		/// </summary>
		public static bool Matches(LogMessage msg,params LogFilterExpression[] filter)
		{
			if ((filter != null) && (filter.Length > 0))
			{
				for (int i=0;i < filter.Length;i++)
				{
					if (!ExpressionMatches(msg,filter[i]))	return (false);
				}
			}

			return (true);
		}

		private static bool ExpressionMatches(LogMessage msg,LogFilterExpression filterExpression)
		{
			if (filterExpression == null) return (true);

			bool res	=	CheckFilterNoInvert(msg,filterExpression);
			// Inversion applies to the whole result, including the false returned for unsupported
			// operator and parameter pairs, so NOT of such a pair matches every message.
			if (filterExpression.InvertOperation)	res	=	!res;

			return (res);
		}

		private static bool CheckFilterNoInvert(LogMessage msg,LogFilterExpression filterExpression)
		{
			// Check for two parameter constraints.
			if (filterExpression.Operation == LogExpressionOperators.Equals)	return (IsLogParamEqual(msg,filterExpression.Parameter,filterExpression.Value));
			// In splits Value on '|' and succeeds when any piece equals the field, so Level In
			// "Error|Warning" matches either level. Each piece is still parsed, so one unparsable
			// piece throws.
			if (filterExpression.Operation == LogExpressionOperators.In)
			{
				string[] untypedValues	=	LogFilterExpression.SplitToValues(filterExpression.Value);
				for (int i=0;i < untypedValues.Length;i++)
				{
					if (IsLogParamEqual(msg,filterExpression.Parameter,untypedValues[i]))	return (true);
				}

				return (false);
			}

			// Only operators other than Equals and In reach this switch. MachineName, UserId and
			// UserName have no case here, so any such operator on them yields false.
			switch (filterExpression.Parameter)
			{
				case LogParameterNames.MachineId:
					return (MachineIdMatches(msg,filterExpression.Operation,filterExpression.Value));
				case LogParameterNames.SequenceNumber:
					return (SequenceNumberMatches(msg,filterExpression.Operation,filterExpression.Value));
				case LogParameterNames.Level:
					return (LogLevelMatches(msg,filterExpression.Operation,filterExpression.Value));
				case LogParameterNames.Visibility:
					return (LogVisibilityMatches(msg,filterExpression.Operation,filterExpression.Value));
				case LogParameterNames.HighPriority:
					return (HighPriorityFlagMatches(msg,filterExpression.Operation,filterExpression.Value));
				case LogParameterNames.TimeStamp:
					return (TimeStampMatches(msg,filterExpression.Operation,filterExpression.Value));
				case LogParameterNames.MessageText:
					return (MessageTextMatches(msg,filterExpression.Operation,filterExpression.Value));
				case LogParameterNames.SourceCaption:
					return (SourceCaptionMatches(msg,filterExpression.Operation,filterExpression.Value));
				case LogParameterNames.SourceId:
					return (SourceIdMatches(msg,filterExpression.Operation,filterExpression.Value));
				case LogParameterNames.SourceType:
					return (SourceTypeMatches(msg,filterExpression.Operation,filterExpression.Value));
				default:
					return (false);
			}
		}

		/// <summary>
		/// Sends an equality test to the field's matcher with Equals forced. It serves both the
		/// Equals operator and each piece of an In list.
		/// </summary>
		private static bool IsLogParamEqual(LogMessage msg,LogParameterNames parameterName,string value)
		{
			switch (parameterName)
			{
				case LogParameterNames.MachineId:
					return (MachineIdMatches(msg,LogExpressionOperators.Equals,value));
				case LogParameterNames.MachineName:
					return (MachineNameMatches(msg,LogExpressionOperators.Equals,value));
				case LogParameterNames.UserId:
					return (UserIdMatches(msg,LogExpressionOperators.Equals,value));
				case LogParameterNames.UserName:
					return (UserNameMatches(msg,LogExpressionOperators.Equals,value));
				case LogParameterNames.SequenceNumber:
					return (SequenceNumberMatches(msg,LogExpressionOperators.Equals,value));
				case LogParameterNames.Level:
					return (LogLevelMatches(msg,LogExpressionOperators.Equals,value));
				case LogParameterNames.Visibility:
					return (LogVisibilityMatches(msg,LogExpressionOperators.Equals,value));
				case LogParameterNames.HighPriority:
					return (HighPriorityFlagMatches(msg,LogExpressionOperators.Equals,value));
				case LogParameterNames.TimeStamp:
					return (TimeStampMatches(msg,LogExpressionOperators.Equals,value));
				case LogParameterNames.MessageText:
					return (MessageTextMatches(msg,LogExpressionOperators.Equals,value));
				case LogParameterNames.SourceCaption:
					return (SourceCaptionMatches(msg,LogExpressionOperators.Equals,value));
				case LogParameterNames.SourceId:
					return (SourceIdMatches(msg,LogExpressionOperators.Equals,value));
				case LogParameterNames.SourceType:
					return (SourceTypeMatches(msg,LogExpressionOperators.Equals,value));
				default:
					return (false);
			}
		}

		/// <summary>
		/// GreaterOrEqual and LessOrEqual collapse to exact, case-sensitive equality. Greater, Less
		/// and Between never match.
		/// </summary>
		private static bool MachineIdMatches(LogMessage msg,LogExpressionOperators op,string value)
		{
			switch (op)
			{
				case LogExpressionOperators.Equals:
				case LogExpressionOperators.GreaterOrEqual:
				case LogExpressionOperators.LessOrEqual:
					return (msg.Id.MachineId == value);
				default:
					return (false);
			}
		}

		/// <summary>
		/// Same rule as MachineIdMatches, applied to MachineName.
		/// </summary>
		private static bool MachineNameMatches(LogMessage msg,LogExpressionOperators op,string value)
		{
			switch (op)
			{
				case LogExpressionOperators.Equals:
				case LogExpressionOperators.GreaterOrEqual:
				case LogExpressionOperators.LessOrEqual:
					return (msg.MachineName == value);
				default:
					return (false);
			}
		}

		/// <summary>
		/// Same rule as MachineIdMatches, applied to UserId.
		/// </summary>
		private static bool UserIdMatches(LogMessage msg,LogExpressionOperators op,string value)
		{
			switch (op)
			{
				case LogExpressionOperators.Equals:
				case LogExpressionOperators.GreaterOrEqual:
				case LogExpressionOperators.LessOrEqual:
					return (msg.UserId == value);
				default:
					return (false);
			}
		}

		/// <summary>
		/// Same rule as MachineIdMatches, applied to UserName.
		/// </summary>
		private static bool UserNameMatches(LogMessage msg,LogExpressionOperators op,string value)
		{
			switch (op)
			{
				case LogExpressionOperators.Equals:
				case LogExpressionOperators.GreaterOrEqual:
				case LogExpressionOperators.LessOrEqual:
					return (msg.UserName == value);
				default:
					return (false);
			}
		}

		private static bool SequenceNumberMatches(LogMessage msg,LogExpressionOperators op,string value)
		{
			// ulong.Parse throws on empty, non-numeric or negative text, and nothing in Matches
			// catches the exception.
			ulong val	=	ulong.Parse(value);
			switch (op)
			{
				case LogExpressionOperators.Equals:
					return (msg.Id.SequenceNumber == val);
				case LogExpressionOperators.Greater:
					return (msg.Id.SequenceNumber > val);
				case LogExpressionOperators.GreaterOrEqual:
					return (msg.Id.SequenceNumber >= val);
				case LogExpressionOperators.Less:
					return (msg.Id.SequenceNumber < val);
				case LogExpressionOperators.LessOrEqual:
					return (msg.Id.SequenceNumber <= val);
				default:
					return (false);
			}
		}

		private static bool LogLevelMatches(LogMessage msg,LogExpressionOperators op,string value)
		{
			// Enum.Parse accepts the case-sensitive member name or a numeric string. The ordering
			// operators compare underlying byte values, so Greater means a numerically higher
			// level.
			LogLevel val	=	(LogLevel)Enum.Parse(typeof(LogLevel),value);
			switch (op)
			{
				case LogExpressionOperators.Equals:
					return (msg.Level == val);
				case LogExpressionOperators.Greater:
					return ((byte)msg.Level > (byte)val);
				case LogExpressionOperators.GreaterOrEqual:
					return ((byte)msg.Level >= (byte)val);
				case LogExpressionOperators.Less:
					return ((byte)msg.Level < (byte)val);
				case LogExpressionOperators.LessOrEqual:
					return ((byte)msg.Level <= (byte)val);
				default:
					return (false);
			}
		}

		private static bool LogVisibilityMatches(LogMessage msg,LogExpressionOperators op,string value)
		{
			// Uses the same byte ordering as levels. CreateExpressionVisibility sends
			// GreaterOrEqual, so it also matches messages whose visibility byte is higher.
			LogVisibility val	=	(LogVisibility)Enum.Parse(typeof(LogVisibility),value);
			switch (op)
			{
				case LogExpressionOperators.Equals:
					return (msg.Visibility == val);
				case LogExpressionOperators.Greater:
					return ((byte)msg.Visibility > (byte)val);
				case LogExpressionOperators.GreaterOrEqual:
					return ((byte)msg.Visibility >= (byte)val);
				case LogExpressionOperators.Less:
					return ((byte)msg.Visibility < (byte)val);
				case LogExpressionOperators.LessOrEqual:
					return ((byte)msg.Visibility <= (byte)val);
				default:
					return (false);
			}
		}

		private static bool HighPriorityFlagMatches(LogMessage msg,LogExpressionOperators op,string value)
		{
			// bool.Parse reads back the "True"/"False" text made by CreateExpressionHighPriority.
			// The ordering operators collapse to equality.
			bool val	=	bool.Parse(value);
			switch (op)
			{
				case LogExpressionOperators.Equals:
				case LogExpressionOperators.GreaterOrEqual:
				case LogExpressionOperators.LessOrEqual:
					return (msg.HighPriority == val);
				default:
					return (false);
			}
		}

		private static bool TimeStampMatches(LogMessage msg,LogExpressionOperators op,string value)
		{
			// Value holds one or two DateTime.ToBinary numbers separated by '|'. One number works
			// with the ordinary operators. Two numbers work only with Between, inclusive at both
			// ends, so the two-value string from CreateExpressionTimeStamp matches nothing under
			// any other operator.
			string[] splitted	=	LogFilterExpression.SplitToValues(value);
			if ((splitted == null) || (splitted.Length < 1) || (splitted.Length > 2)) return (false);
			if (splitted.Length == 1)
			{
				// ToUniversalTime converts local-kind values. DateTime comparison looks only at
				// ticks, so message timestamps are compared as though they were UTC.
				DateTime val	=	DateTime.FromBinary(long.Parse(splitted[0])).ToUniversalTime();
				switch (op)
				{
					case LogExpressionOperators.Equals:
						return (msg.TimeStamp == val);
					case LogExpressionOperators.Greater:
						return (msg.TimeStamp > val);
					case LogExpressionOperators.GreaterOrEqual:
						return (msg.TimeStamp >= val);
					case LogExpressionOperators.Less:
						return (msg.TimeStamp < val);
					case LogExpressionOperators.LessOrEqual:
						return (msg.TimeStamp <= val);
					default:
						return (false);
				}
			}

			DateTime start	=	DateTime.FromBinary(long.Parse(splitted[0])).ToUniversalTime();
			DateTime end	=	DateTime.FromBinary(long.Parse(splitted[1])).ToUniversalTime();
			if (op == LogExpressionOperators.Between)	return ((msg.TimeStamp >= start) && (msg.TimeStamp <= end));
			return (false);
		}

		private static bool MessageTextMatches(LogMessage msg,LogExpressionOperators op,string value)
		{
			// Compares against the text formatted without a ResourceManager, so placeholders are
			// filled with the message data and the format is MessageText itself.
			return (StringsMatch(op,GetFormattedMessage(msg),value));
		}

		private static bool SourceTypeMatches(LogMessage msg,LogExpressionOperators op,string value)
		{
			// Only Equals is supported, and a message matches when any of its sources has the
			// parsed type. Null Sources matches only a null value, while an empty array never
			// matches.
			if (op != LogExpressionOperators.Equals)									return (false);
			if (msg.Sources == null)													return (value == null);
			LogSourceType val	=	(LogSourceType)Enum.Parse(typeof(LogSourceType),value);
			for (int i=0;i < msg.Sources.Length;i++)
			{
				if (msg.Sources[i].SourceType == val)	return (true);
			}

			return (false);
		}

		private static bool SourceIdMatches(LogMessage msg,LogExpressionOperators op,string value)
		{
			// A message matches when any source's id matches under StringsMatch. With null
			// Sources, only Equals against a null value matches.
			if (msg.Sources == null)
			{
				if (op != LogExpressionOperators.Equals)	return (false);
				return (value == null);
			}

			for (int i=0;i < msg.Sources.Length;i++)
			{
				if (StringsMatch(op,msg.Sources[i].SourceId,value))	return (true);
			}

			return (false);
		}

		private static bool SourceCaptionMatches(LogMessage msg,LogExpressionOperators op,string value)
		{
			// Same rules as SourceIdMatches, applied to captions.
			if (msg.Sources == null)
			{
				if (op != LogExpressionOperators.Equals)	return (false);
				return (value == null);
			}

			for (int i=0;i < msg.Sources.Length;i++)
			{
				if (StringsMatch(op,msg.Sources[i].SourceCaption,value))	return (true);
			}

			return (false);
		}

		private static bool StringsMatch(LogExpressionOperators op,string field,string value)
		{
			// Equals is case-insensitive, while the ordering operators are case-sensitive
			// containment tests. For field "Disk failed" and value "fail", Greater and
			// GreaterOrEqual are true and Less and LessOrEqual are false. For two equal strings,
			// Greater is false and GreaterOrEqual is true.
			switch (op)
			{
				case LogExpressionOperators.Equals:
					return (string.Compare(field,value,true) == 0);
				case LogExpressionOperators.Greater:
					return ((field.Contains(value)) && (field != value));
				case LogExpressionOperators.GreaterOrEqual:
					return (field.Contains(value));
				case LogExpressionOperators.Less:
					return ((value.Contains(field)) && (value != field));
				case LogExpressionOperators.LessOrEqual:
					return (value.Contains(field));
				default:
					return (false);
			}
		}
	}
}
