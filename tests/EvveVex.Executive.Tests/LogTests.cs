/*
 * Exercises the log filter and message helpers end to end. LogFilterExpression factories encode
 * typed values into a text Value, and LogMessageSupport.Matches checks one or more expressions
 * against a message. Formatting, id conversion and ordering are checked on messages from one
 * shared builder. Every message shares a fixed UTC base time and machine id, so rendered text and
 * comparisons stay deterministic and only the varied level, sequence, machine or minute offset
 * differs between cases.
 */
using System;
using System.Linq;
using EvveVex.Executive;
using Xunit;

namespace EvveVex.Executive.Tests
{
    public class LogTests
    {
        /// <summary>
        /// Fixed UTC base time; the rendered-string check below expects its time as 12:00:00.000.
        /// </summary>
        private static readonly DateTime T0 = new DateTime(2024, 3, 1, 12, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// Machine id in the form GuidToId produces, so machine-id filters and message ids compare
        /// against the same text.
        /// </summary>
        private static readonly string Machine = LogMessageSupport.GuidToId(new Guid("11111111-2222-3333-4444-555555555555"));

        /// <summary>
        /// Builds a message at T0 plus the given minutes, with one data argument, D1, for the
        /// single placeholder and one General source vd1 captioned Virtual disk 1. The filter cases
        /// below match against these fixed values, so changing them changes which assertions hold.
        /// </summary>
        private static LogMessage Message(LogLevel level, ulong sequence = 1, string machineId = null, int minutes = 0)
        {
            return LogMessageSupport.CreateLogMessage(T0.AddMinutes(minutes), machineId ?? Machine, "server1", sequence, level, LogVisibility.User, true,
                "Disk {0} failed", new[] { "D1" }, "u1", "admin", "caller", new[] { new LogSource("vd1", LogSourceType.General, "Virtual disk 1") });
        }

        [Fact]
        public void FilterExpressionsEncodeValuesAndRenderText()
        {
            // A multi-value In expression keeps the level names joined by a pipe, and ToString
            // renders parameter, operator and value in that order.
            LogFilterExpression levels = LogFilterExpression.CreateExpressionLevel(LogExpressionOperators.In, new[] { LogLevel.Error, LogLevel.Warning }, false);
            Assert.Equal("Error|Warning", levels.Value);
            Assert.Equal("Level IN Error|Warning", levels.ToString());
            // A negated expression renders NOT before the operator symbol.
            Assert.Equal("SequenceNumber NOT < 5", LogFilterExpression.CreateExpressionSequenceNumber(LogExpressionOperators.Less, 5, true).ToString());
            Assert.Equal("a|b", LogFilterExpression.CreateExpressionMachineId(new[] { "a", "b" }, false).Value);
            // A null machine id is stored as LogMessageSupport.EmptyId rather than as a null
            // Value.
            Assert.Equal(LogMessageSupport.EmptyId, LogFilterExpression.CreateExpressionMachineId(LogExpressionOperators.Equals, null, false).Value);
            // The factories return null instead of an expression when there is nothing to filter
            // on, such as an empty level array or a null id list.
            Assert.Null(LogFilterExpression.CreateExpressionLevel(LogExpressionOperators.In, new LogLevel[0], false));
            Assert.Null(LogFilterExpression.CreateExpressionMachineId(null, false));
            // Expressions compare by value, and the negate flag takes part in equality.
            Assert.Equal(LogFilterExpression.CreateExpressionUserName(LogExpressionOperators.Equals, "x", false), LogFilterExpression.CreateExpressionUserName(LogExpressionOperators.Equals, "x", false));
            Assert.NotEqual(LogFilterExpression.CreateExpressionUserName(LogExpressionOperators.Equals, "x", false), LogFilterExpression.CreateExpressionUserName(LogExpressionOperators.Equals, "x", true));

            // Every operator's description must parse back to the same operator, so no two
            // operators may share a description.
            foreach (LogExpressionOperators op in Enum.GetValues(typeof(LogExpressionOperators)))
            {
                Assert.Equal(op, LogFilterExpression.GetOperatorFromString(LogFilterExpression.GetOperatorDescription(op)));
            }

            // Equals is both the default operation and the fallback for unrecognized operator
            // text.
            Assert.Equal(LogExpressionOperators.Equals, new LogFilterExpression().Operation);
            Assert.Equal(LogExpressionOperators.Equals, LogFilterExpression.GetOperatorFromString("??"));
        }

        [Fact]
        public void MessagesMatchEveryFilterTerm()
        {
            LogMessage error = Message(LogLevel.Error, 7);
            LogMessage info = Message(LogLevel.Info);
            LogFilterExpression levels = LogFilterExpression.CreateExpressionLevel(LogExpressionOperators.In, new[] { LogLevel.Error, LogLevel.Warning }, false);
            // Level In Error|Warning admits the Error message and rejects Info.
            Assert.True(LogMessageSupport.Matches(error, levels));
            Assert.False(LogMessageSupport.Matches(info, levels));
            // Less follows level order: Info passes Less than Warning.
            Assert.True(LogMessageSupport.Matches(info, LogFilterExpression.CreateExpressionLevel(LogExpressionOperators.Less, new[] { LogLevel.Warning }, false)));
            // An empty level list yields a null expression, as the first test shows, and Matches
            // lets a message through that null term.
            Assert.True(LogMessageSupport.Matches(info, LogFilterExpression.CreateExpressionLevel(LogExpressionOperators.In, new LogLevel[0], false)));

            Assert.True(LogMessageSupport.Matches(error, LogFilterExpression.CreateExpressionMachineId(new[] { "other", Machine }, false)));
            Assert.False(LogMessageSupport.Matches(error, LogFilterExpression.CreateExpressionMachineId(new[] { "other" }, false)));
            // A User-visibility message passes a Visibility filter of Internal.
            Assert.True(LogMessageSupport.Matches(error, LogFilterExpression.CreateExpressionVisibility(LogVisibility.Internal)));

            // Between takes the two timestamps as bounds: T0 lies inside the one-minute window on
            // each side, and T0 plus five minutes lies outside it.
            LogFilterExpression range = LogFilterExpression.CreateExpressionTimeStamp(LogExpressionOperators.Between, T0.AddMinutes(-1), T0.AddMinutes(1), false);
            Assert.True(LogMessageSupport.Matches(error, range));
            Assert.False(LogMessageSupport.Matches(Message(LogLevel.Error, minutes: 5), range));

            LogFilterExpression sequence = LogFilterExpression.CreateExpressionSequenceNumber(LogExpressionOperators.Greater, 5, false);
            LogFilterExpression text = LogFilterExpression.CreateExpressionMessageText(LogExpressionOperators.GreaterOrEqual, "D1 fail", false);
            // Every term must pass: sequence 7 is above 5, and the text and level terms also hold.
            Assert.True(LogMessageSupport.Matches(error, sequence, text, levels));
            // Info has sequence 1, so the Greater-than-5 term alone rejects it.
            Assert.False(LogMessageSupport.Matches(info, sequence, text));
            // Negation inverts the comparison, so sequence 7 now fails.
            Assert.False(LogMessageSupport.Matches(error, LogFilterExpression.CreateExpressionSequenceNumber(LogExpressionOperators.Greater, 5, true)));

            // Source captions compare case-insensitively.
            Assert.True(LogMessageSupport.Matches(error, LogFilterExpression.CreateExpressionSourceCaption(LogExpressionOperators.Equals, "VIRTUAL DISK 1", false)));
            Assert.True(LogMessageSupport.Matches(error, LogFilterExpression.CreateExpressionSourceType(LogExpressionOperators.In, new[] { LogSourceType.General }, false)));
            Assert.True(LogMessageSupport.Matches(error, LogFilterExpression.CreateExpressionHighPriority(LogExpressionOperators.Equals, true, false)));
            // The message's user name is not greater than admin, so only the negated form matches.
            Assert.False(LogMessageSupport.Matches(error, LogFilterExpression.CreateExpressionUserName(LogExpressionOperators.Greater, "admin", false)));
            Assert.True(LogMessageSupport.Matches(error, LogFilterExpression.CreateExpressionUserName(LogExpressionOperators.Greater, "admin", true)));

            // A value that does not parse for its parameter raises FormatException out of Matches.
            // The first term, machine name server1, matches, so evaluation reaches the bad
            // sequence-number term.
            Assert.Throws<FormatException>(() => LogMessageSupport.Matches(error, LogFilterExpression.CreateExpressionMachineName(LogExpressionOperators.Equals, "server1", false), new LogFilterExpression { Parameter = LogParameterNames.SequenceNumber, Value = "x", Operation = LogExpressionOperators.Less }));
        }

        [Fact]
        public void MessagesRenderAndOrder()
        {
            LogMessage message = Message(LogLevel.Warning, 3);
            Assert.Equal(Machine, message.Id.MachineId);
            Assert.Equal("Disk D1 failed", LogMessageSupport.GetFormattedMessage(message));
            // The HTML form wraps each substituted argument in bold and italic tags and leaves the
            // surrounding text as is.
            Assert.Equal("Disk <b><i>D1</i></b> failed", LogMessageSupport.GetHtmlFormattedMessage(message));
            Assert.Equal("vd1", LogMessageSupport.GetSourceIds(message));
            // ToString layout: time with milliseconds, level in brackets, machine id, sequence
            // number, then the formatted text.
            Assert.Equal("12:00:00.000: [Warning] ServerID = " + Machine + "; SeqNum = 3; Msg = Disk D1 failed", LogMessageSupport.ToString(message));
            // With no data, the text comes back with its placeholder untouched.
            message.MessageData = new string[0];
            Assert.Equal("Disk {0} failed", LogMessageSupport.GetFormattedMessage(message));
            // A malformed format string is returned verbatim instead of throwing.
            message.MessageText = "Bad {0";
            message.MessageData = new[] { "x" };
            Assert.Equal("Bad {0", LogMessageSupport.GetHtmlFormattedMessage(message));
            message.MessageText = "Disk {0} failed";
            // Argument text is HTML-encoded before it is wrapped, so markup in the data shows as
            // literal text.
            message.MessageData = new[] { "<i>D1</i>" };
            Assert.Equal("Disk <b><i>&lt;i&gt;D1&lt;/i&gt;</i></b> failed", LogMessageSupport.GetHtmlFormattedMessage(message));
            // Hashing copes with a null id and caption and gives equal results for equal sources.
            Assert.Equal(new LogSource(null, LogSourceType.General, null).GetHashCode(), new LogSource(null, LogSourceType.General, null).GetHashCode());

            LogMessage later = Message(LogLevel.Info, 1, minutes: 1);
            LogMessage sameTimeHigherSequence = Message(LogLevel.Info, 9);
            LogMessage otherMachine = Message(LogLevel.Info, 1, "z");
            // The flag reverses the order: later sorts after message normally and before it when
            // the flag is true.
            Assert.True(later.Compare(message, false) > 0);
            Assert.True(later.Compare(message, true) < 0);
            // Equal timestamps fall back to sequence order, so 9 sorts after 3.
            Assert.True(sameTimeHigherSequence.Compare(message, false) > 0);
            // Machine id is compared before sequence: otherMachine has sequence 1, below message's
            // 3, yet it sorts after because z orders after Machine.
            Assert.True(otherMachine.Compare(message, false) > 0);
            Assert.Equal(0, message.Compare(message, false));
            // A null other message sorts before any message.
            Assert.True(message.Compare(null, false) > 0);

            Guid id = Guid.NewGuid();
            // GuidToId and IdToGuid invert each other, and text that is not an id converts to
            // Guid.Empty instead of throwing.
            Assert.Equal(id, LogMessageSupport.IdToGuid(LogMessageSupport.GuidToId(id)));
            Assert.Equal(Guid.Empty, LogMessageSupport.IdToGuid("not an id"));
            // Sort criteria render as direction then parameter, and ascending is the default.
            Assert.Equal("Desc by TimeStamp", new LogSortCriteria { Parameter = LogParameterNames.TimeStamp, SortDescending = true }.ToString());
            Assert.Equal("Asc by Level", new LogSortCriteria { Parameter = LogParameterNames.Level }.ToString());
        }
    }
}
