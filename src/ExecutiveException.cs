using System;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;

namespace EvveVex.Executive
{
    /// <summary>
    /// The base class for all Executive exceptions. It provides properties for exposing key pieces
    /// of information to end users. It also provides capability to wrap instances of another exception
    /// and to include additional serializable objects in the exception instance.
    /// </summary>
    [Serializable]
    public class ExecutiveException : ApplicationException
    {
        private const string ARGUMENTS_KEY = "Arguments";
        private const string EXCEPTION_DETAILS_KEY = "ExceptionDetails";
        /// <summary>
        /// The machine name.
        /// </summary>
        protected string mMachineName = Environment.MachineName;
        /// <summary>
        /// The timestamp of the exception.
        /// </summary>
        protected DateTime mTimestamp = DateTime.Now;
        /// <summary>
        /// The exception status code.
        /// </summary>
        protected ExecutiveStatus mErrorCode;
       
        /// <summary>
        /// Custom data that can be embedded within the exception.
        /// </summary>
        protected Dictionary<Object, Object> mData;
       
        /// <summary>
        /// Initialize a new <see cref="ExecutiveException"/>.
        /// </summary>
        public ExecutiveException()
        {
            mErrorCode = ExecutiveStatus.Unknown;
        }
        /// <summary>
        /// Initialize a new <see cref="ExecutiveException"/>.
        /// </summary>
        /// <param name="errorCode">The status code.</param>
        /// <param name="errorArgs">An array of arguments to substitute into the error message.</param>
        public ExecutiveException(ExecutiveStatus errorCode, params object[] errorArgs)
        {
            mErrorCode = errorCode;
            var pars = Array.ConvertAll(errorArgs, x =>
            {
                if (x == null)
                {
                    return null;
                }
                return x.ToString();
            });
            if (!pars.IsNullOrEmpty())
            {
                Arguments = pars;
            }
        }
        /// <summary>
        /// Initialize a new <see cref="ExecutiveException"/> that wraps a different exception.
        /// </summary>
        /// <param name="inner">The inner exception.</param>
        /// <param name="errorCode">The status code.</param>
        /// <param name="errorArgs">An array of arguments.</param>
        public ExecutiveException(Exception inner, ExecutiveStatus errorCode, params object[] errorArgs)
            : base(String.Empty, inner)
        {
            mErrorCode = errorCode;
            var pars = Array.ConvertAll(errorArgs, x => { return x == null ? null : x.ToString(); });
            if (!pars.IsNullOrEmpty())
            {
                Arguments = pars;
            }
        }
        /// <summary>
        /// The exception status code.
        /// </summary>
        public ExecutiveStatus ErrorCode
        {
            get { return mErrorCode; }
        }
        /// <summary>
        /// The exception message.
        /// </summary>
        public override string Message
        {
            get { return FormatMessage(); }
        }
        /// <summary>
        /// The machine name.
        /// </summary>
        public string MachineName
        {
            get { return mMachineName; }
        }
        /// <summary>
        /// The timestamp of the exception.
        /// </summary>
        public DateTime Timestamp
        {
            get { return mTimestamp; }
        }
        /// <summary>
        /// The array of arguments.
        /// </summary>
        public string[] Arguments
        {
            get{ return (string[])Data[ARGUMENTS_KEY]; }
            protected set{ Data[ARGUMENTS_KEY] = value; }
        }
        /// <summary>
        /// Additional details about the exception.
        /// </summary>
        public ExceptionDetailsData ExceptionDetails
        {
            get { return Data[EXCEPTION_DETAILS_KEY] as ExceptionDetailsData; }
            set { Data[EXCEPTION_DETAILS_KEY] = value; }
        }
        /// <summary>
        /// Exception data container.
        /// </summary>
        public override IDictionary Data
        {
            get
            {
                if (mData == null)
                {
                    mData = new Dictionary<object, object>();
                }
                return mData;
            }
        }
        /// <summary>
        /// Allows serialization of <see cref="Data"/> members.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Streaming context.</param>
        protected ExecutiveException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            mMachineName = info.GetString("mMachineName");
            mTimestamp = info.GetDateTime("mTimestamp");
            mErrorCode = (ExecutiveStatus)info.GetValue("mErrorCode", typeof(ExecutiveStatus));
            mData = info.GetValue("mData", typeof(Dictionary<object, object>)) as Dictionary<object, object>;
        }
        /// <summary>
        /// Allows WCF to marshal the <see cref="Data"/> field using a <see cref="SerializationInfo"/> dictionary.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Streaming context.</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("mMachineName", mMachineName);
            info.AddValue("mTimestamp", mTimestamp);
            info.AddValue("mErrorCode", mErrorCode);
            info.AddValue("mData", mData, typeof(Dictionary<object, object>));
            base.GetObjectData(info, context);
        }

        /// <summary>
        /// Compares objects.
        /// </summary>
        /// <param name="obj">Operand.</param>
        /// <returns>When successful true, otherwise false.</returns>
        public override bool Equals(object obj)
        {
            var other = obj as ExecutiveException;
            if (other == null)
            {
                return false;
            }
            if (mMachineName != other.mMachineName || mTimestamp != other.mTimestamp || mErrorCode != other.mErrorCode)
            {
                return false;
            }
            var thisDataCount = mData != null ? mData.Count : 0;
            var otherDataCount = other.mData != null ? other.mData.Count : 0;
            if (thisDataCount != otherDataCount)
            {
                return false;
            }
            if (mData == null)
            {
                return true;
            }
            foreach (var data in mData)
            {
                Object otherValue;
                if (!other.mData.TryGetValue(data.Key, out otherValue))
                {
                    return false;
                }
                var arguments = data.Value as string[];
                if (arguments != null ? !arguments.ArrayEquals(otherValue as string[]) : data.Value?.GetType() != otherValue?.GetType())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Hashing function to ensure objects are put in the correct bucket during data structure hashing.
        /// </summary>
        /// <returns>The HashCode.</returns>
        public override int GetHashCode()
        {
            return mTimestamp.GetHashCode() ^ (int)mErrorCode;
        }

        /// <summary>
        /// Attempts to resolve the unique identifier for <see cref="mErrorCode"/> using the embedded resources.
        /// </summary>
        /// <returns>Returns a string value.</returns>
        protected string FormatMessage()
        {
            try
            {
                if (Data.Contains(ARGUMENTS_KEY) && Data[ARGUMENTS_KEY] != null)
                {
                    var format = ExecutiveStatusDescriptions.ResourceManager.GetString(mErrorCode.ToString());
                    var parameters = (string[])Data[ARGUMENTS_KEY];
                    return string.Format(format, parameters);
                }
                else
                {
                    return ExecutiveStatusDescriptions.ResourceManager.GetString(mErrorCode.ToString());
                }
            }
            catch (Exception exc)
            {
                throw new InvalidOperationException(String.Format("Could not resolve exception code {0}. The original error is: {1}", mErrorCode, exc), exc);
            }
        }
    }

}
