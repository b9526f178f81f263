/*
 * Turns a stream of PerformanceData samples of one exact type into running statistics for each
 * registered property. Each statistic is a last value, min, max, average and a ready flag.
 * RegisterCounter reads the property's counter type and dependency through
 * PerformanceMetadataReader and creates a matching context subclass. SetSample clones each
 * incoming sample, keeps the current and previous ones, and dispatches every registered context to
 * the Calculate or Set method for its counter type. Those static methods read property values as
 * UInt64 through the shared GenericPropertyAccessor. Callers then query results by property name;
 * the getters throw for names that are not registered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Xml.Serialization;


namespace EvveVex.Executive
{
	public class PerformanceProcessor
	{
		#region Private Members
		/// <summary>
		/// Result of GetDifference when current is below previous. The calculators check ordering
		/// or rebase before calling it, so the values they use are real differences.
		/// </summary>
		private const UInt64 INVALID_VALUE = 10000000000000000000UL;
		/// <summary>
		/// Shared by every processor instance and indexed by the performance type in the
		/// constructor.
		/// </summary>
		private static readonly PropertyAccessorFactory<PerformanceData> sPropertyAccessorFactory = new PropertyAccessorFactory<PerformanceData>();
		private readonly GenericPropertyAccessor<PerformanceData> mPropertyAccessor;
		private readonly Type mOurType;
		/// <summary>
		/// Keyed by property name; holds one context per registered counter.
		/// </summary>
		private readonly Dictionary<string, CounterContext> mCounters;
		/// <summary>
		/// Sample before mCurrentSample, used for deltas; it stays null until the second accepted
		/// sample, and every delta-based calculator returns early on null.
		/// </summary>
		private PerformanceData mPreviousSample;
		private PerformanceData mCurrentSample;
		/// <summary>
		/// True while incoming samples keep repeating the previous collection time; recalculation
		/// is suppressed until a new time arrives.
		/// </summary>
		private bool mUsingCachedSamples;

		#endregion

		/// <summary>
		/// Min starts at Double.MaxValue and Max at Double.MinValue, so the first recorded value
		/// replaces both through the "&gt;=" and "&lt;=" comparisons the calculators use.
		/// </summary>
		public class CounterContext
		{
			private double mMin = Double.MaxValue;
			public readonly string PropertyName;
			public readonly PerfCounterType CounterType;
			public readonly string Dependency;

			public double Max { get; set; }

			public double Min
			{
				get { return mMin; }
				// Any assignment marks the statistics as started; GetMin and GetMax report 0 until
				// this happens.
				set
				{
					mMin = value;
					MinInitialized = true;
				}
			}

			public bool MinInitialized { get; private set; }

			public bool Ready { get; set; }
			public double Last { get; set; }
			public double Avg { get; set; }

			public CounterContext(string propertyName, PerfCounterType counterType, string dependency)
			{
				PropertyName = propertyName;
				CounterType = counterType;
				Dependency = dependency;

				Max = Double.MinValue;
			}
		}

		/// <summary>
		/// Keeps a running total and count, so Avg is the mean of every value seen since
		/// registration; also used for Maximum and ConstrainedInstantaneous counters.
		/// </summary>
		public class InstantaneousCounterContext : CounterContext
		{
			public UInt64 Updates;
			public double Total;

			public InstantaneousCounterContext(string propertyName, PerfCounterType counterType, string dependency)
				: base(propertyName, counterType, dependency)
			{
				this.Updates = 0;
				this.Total = 0.0;
			}
		}

		/// <summary>
		/// StartTime begins at DateTime.MaxValue so the first sample in CalculateCumulative becomes
		/// the start of the averaging window.
		/// </summary>
		public class CumulativeCounterContext : CounterContext
		{
			public DateTime StartTime;
			public UInt64 InitialValue;

			public CumulativeCounterContext(string propertyName, PerfCounterType counterType, string dependency)
				: base(propertyName, counterType, dependency)
			{
				this.StartTime = DateTime.MaxValue;
				this.InitialValue = 0;
			}
		}

		/// <summary>
		/// Holds a ring of ten (value delta, dependency delta) pairs. Last is the ratio of their
		/// sums, and Avg is the ratio of total growth since InitialValue and InitialDependency.
		/// </summary>
		public class TimeCounterContext : CounterContext
		{
			public UInt64 InitialValue;
			public UInt64 InitialDependency;
			private struct SamplePoint
			{
				public UInt64 Numerator;
				public UInt64 Denominator;

				public SamplePoint(UInt64 numerator, UInt64 denominator)
				{
					Numerator = numerator;
					Denominator = denominator;
				}
			}

			/// <summary>
			/// Rounded mean of the buffered denominators from the last UpdateMetrics; it
			/// substitutes for a zero denominator in AddSamplePoint.
			/// </summary>
			private UInt64 mAvgDenominator;
			private int mSampleIndex;
			private const int SAMPLE_COUNT = 10;
			private bool mBufferInitialized;
			private SamplePoint[] mSamples;

			public TimeCounterContext(string propertyName, PerfCounterType counterType, string dependency)
				: base(propertyName, counterType, dependency)
			{
				this.InitialValue = 0;
				this.InitialDependency = 0;

				mSamples = new SamplePoint[SAMPLE_COUNT];
				for (int i = 0; i < SAMPLE_COUNT; i++)
				{
					mSamples[i] = new SamplePoint();
				}
			}

			/// <summary>
			/// Rejects a point whose dependency did not move while the value did. A 0/0 point is
			/// kept, with its denominator replaced by mAvgDenominator. For example, with
			/// mAvgDenominator 50 it stores (0, 50), which pulls Last toward zero instead of being
			/// skipped.
			/// </summary>
			public void AddSamplePoint(UInt64 numerator, UInt64 denominator)
			{
				if ((denominator == 0) && (numerator != 0))
					return;

				// Wraps before writing, so the oldest slot is overwritten once all ten are used.
				if (mSampleIndex >= SAMPLE_COUNT)
				{
					mSampleIndex = 0;
				}

				mSamples[mSampleIndex].Numerator = numerator;
				mSamples[mSampleIndex].Denominator = (denominator > 0) ? denominator : mAvgDenominator;

				mSampleIndex++;

				// Set after the tenth point; stays true from then on.
				if (mSampleIndex >= SAMPLE_COUNT)
				{
					mBufferInitialized = true;
				}
			}

			/// <summary>
			/// Sums all ten slots, including unused zero slots, which add nothing to either sum.
			/// For example, slots (30,100) and (20,100) give Last = 50/200 = 0.25. mAvgDenominator
			/// still divides by ten, so it is round(200/10) = 20.
			/// </summary>
			public void UpdateMetrics(UInt64 rawValue, UInt64 rawDependency)
			{
				if (!mBufferInitialized)
				{
					this.Last = 0.0;
				}

				// Captures the first raw pair as the whole-run baseline; a raw value of 0 leaves
				// it uncaptured until a nonzero value arrives.
				if (InitialValue == 0)
				{
					InitialValue = rawValue;
					InitialDependency = rawDependency;
				}

				UInt64 sampleNumAccumulator = 0;
				UInt64 sampleDenomAccumulator = 0;

				for (int i = 0; i < mSamples.Length; i++)
				{
					sampleNumAccumulator += mSamples[i].Numerator;
					sampleDenomAccumulator += mSamples[i].Denominator;
				}

				mAvgDenominator = (sampleDenomAccumulator > 0) ? CalculateAverage(sampleDenomAccumulator, SAMPLE_COUNT) : 0;
				double avg = (sampleDenomAccumulator > 0) ? CalculateDoubleAverage(sampleNumAccumulator, sampleDenomAccumulator) : 0;

				this.Last = avg;

				// Min and Max track the windowed ratio, not the whole-run Avg.
				if (Min >= avg)
				{
					Min = avg;
				}

				if (Max < avg)
				{
					Max = avg;
				}

				// Whole-run average. When the dependency has not grown since the baseline, the
				// previous Avg is kept.
				sampleNumAccumulator = GetDifference(rawValue, InitialValue);
				sampleDenomAccumulator = GetDifference(rawDependency, InitialDependency);

				if (sampleDenomAccumulator != 0)
				{
					Avg = CalculateDoubleAverage(sampleNumAccumulator, sampleDenomAccumulator);
				}
			}
		}

		/// <summary>
		/// Running total and count give Avg as the mean of the per-interval percentages.
		/// </summary>
		public class TimePercentageCounterContext : CounterContext
		{
			public UInt64 Updates;
			public double Total;

			public TimePercentageCounterContext(string propertyName, PerfCounterType counterType, string dependency)
				: base(propertyName, counterType, dependency)
			{
                this.Updates = 0;
				this.Total = 0.0;
			}
		}

		/// <summary>
		/// Running total and count give Avg as the mean of the per-interval values.
		/// </summary>
		public class AverageQueueLengthCounterContext : CounterContext
		{
			public UInt64 Updates;
			public double Total;

			public AverageQueueLengthCounterContext(string propertyName, PerfCounterType counterType, string dependency)
				: base(propertyName, counterType, dependency)
			{
				this.Updates = 0;
				this.Total = 0.0;
			}
		}

		/// <summary>
		/// A null list is allowed. Names that are not properties of performanceType are silently
		/// ignored by RegisterCounter.
		/// </summary>
		public PerformanceProcessor(Type performanceType, params string[] monitoredCounters)
		{
			mPropertyAccessor = sPropertyAccessorFactory[performanceType];
			mOurType = performanceType;
			mCounters = new Dictionary<string, CounterContext>();

			if (monitoredCounters != null)
			{
				foreach (string counter in monitoredCounters)
				{
					RegisterCounter(counter);
				}
			}
		}

		public Type PerformanceType => mOurType;

		#region Public
		public DateTime GetLastUpdateTime()
		{
			// DateTime.MinValue signals that no sample has been accepted yet.
			return mCurrentSample != null ? mCurrentSample.CollectionTime : DateTime.MinValue;
		}

		public string[] GetAvailableCounters()
		{
			// Lists every property name of the type, whether or not it carries counter metadata.
			return Array.ConvertAll(mOurType.GetProperties(), x => x.Name);
		}

		public string[] GetRegisteredCounters()
		{
			return new List<string>(mCounters.Keys).ToArray();
		}

		/// <summary>
		/// Replaces the context, so all statistics restart from scratch; the next delta-based
		/// update still uses the stored previous sample.
		/// </summary>
		public void ResetCounter(string counter)
		{
			UnregisterCounter(counter);
			RegisterCounter(counter);
		}

		/// <summary>
		/// Duplicate registrations are ignored, so existing statistics survive. Unknown property
		/// names are ignored too.
		/// </summary>
		public void RegisterCounter(string counter)
		{
			if (mCounters.ContainsKey(counter))
			{
				return;
			}

			PropertyInfo info = mOurType.GetProperty(counter);

			if (info != null)
			{
				CounterContext ctx = InitializeCounterContext(info, mOurType);

				mCounters.Add(counter, ctx);
			}
		}

		/// <summary>
		/// Maps the counter type to a context class. Time and AverageQueueLength need their
		/// dependency to resolve to a property of perfDataType, otherwise this throws. A counter
		/// type not listed here yields null.
		/// </summary>
		public static CounterContext InitializeCounterContext(PropertyInfo property, Type perfDataType)
		{
			PerfCounterType type = PerformanceMetadataReader.GetPropertyCounterType(property);

			string dependency = PerformanceMetadataReader.GetPropertyDependency(property);

			CounterContext ctx = null;

			if (type == PerfCounterType.Cumulative)
			{
				ctx = new CumulativeCounterContext(property.Name, type, dependency);
			}
			else if (type == PerfCounterType.Instantaneous || type == PerfCounterType.Maximum || type == PerfCounterType.ConstrainedInstantaneous)
			{
				ctx = new InstantaneousCounterContext(property.Name, type, dependency);
			}
			else if (type == PerfCounterType.Time)
			{
				PropertyInfo depInfo = PerformanceMetadataReader.GetCounterPropertyInfo(perfDataType, dependency);

				if (depInfo == null)
				{
					throw new Exception(string.Format("Invalid dependency: {0}", dependency));
				}

				ctx = new TimeCounterContext(property.Name, type, dependency);
			}
			else if (type == PerfCounterType.TimePercentage)
			{
				ctx = new TimePercentageCounterContext(property.Name, type, dependency);
			}
			else if (type == PerfCounterType.AverageQueueLength)
			{
				PropertyInfo depInfo = PerformanceMetadataReader.GetCounterPropertyInfo(perfDataType, dependency);

				if (depInfo == null)
				{
					throw new Exception(string.Format("Invalid dependency: {0}", dependency));
				}

				ctx = new AverageQueueLengthCounterContext(property.Name, type, dependency);
			}
            else if (type == PerfCounterType.Date)
            {
                ctx = new CounterContext(property.Name, type, dependency);
            }
			return ctx;
		}

		/// <summary>
		/// Removing a name that is not registered does nothing.
		/// </summary>
		public void UnregisterCounter(string counter)
		{
			if (mCounters.ContainsKey(counter))
			{
				mCounters.Remove(counter);
			}
		}

		public void SetSample(PerformanceData perfObject)
		{
			SetSample(perfObject, false);
		}
		/// <summary>
		/// A call with one argument binds to the overload above, which passes false.
		/// </summary>
		public void SetSample(PerformanceData perfObject, bool updateCachedTimes = false)
		{
			// The type check compares exact runtime types, so a subclass of the performance type
			// is rejected as well.
			if (perfObject == null || mOurType != perfObject.GetType())
			{
				return;
			}

			// Fix existing samples timestamps if required.
			if (mUsingCachedSamples)
			{
				// Are time stamps the same?
				if (mPreviousSample.CollectionTime == perfObject.CollectionTime)
				{
					// Restamps the current copy so GetLastUpdateTime advances while the same data
					// repeats. The stored previous sample keeps its original time, which is what
					// this comparison uses.
					mCurrentSample.CollectionTime = DateTime.UtcNow;
					return;
				}

				// We're getting different cached values now.
				mCurrentSample = perfObject.Clone();
				// The repeated copy is replaced without shifting it into mPreviousSample. The next
				// calculation therefore spans from the sample before the repeats to this new one.
				mUsingCachedSamples = false;
			}
			else
			{
				if (mCurrentSample != null)
				{
					mPreviousSample = mCurrentSample;
				}

				// Cloning keeps stored samples unaffected if the caller later changes or reuses
				// its object.
				mCurrentSample = perfObject.Clone();

				// Determine if we've been handed same cached values without having to byte compare.
				if (mPreviousSample != null && updateCachedTimes && mCurrentSample.CollectionTime == mPreviousSample.CollectionTime)
				{
					mCurrentSample.CollectionTime = DateTime.UtcNow;
					mUsingCachedSamples = true;
					return;
				}
			}

			// Each cast matches the subclass InitializeCounterContext created for that counter
			// type.
			foreach (string key in mCounters.Keys)
			{
				CounterContext context = mCounters[key];

				switch (context.CounterType)
				{
					case PerfCounterType.Cumulative:
						CalculateCumulative((CumulativeCounterContext)context, mPreviousSample, mCurrentSample, mPropertyAccessor);
						break;

					case PerfCounterType.Instantaneous:
					case PerfCounterType.Maximum:
						CalculateInstantaneous((InstantaneousCounterContext)context, mCurrentSample, mPropertyAccessor);
						break;

					case PerfCounterType.Time:
						CalculateTime((TimeCounterContext)context, mPreviousSample, mCurrentSample, mPropertyAccessor);
						break;

					case PerfCounterType.TimePercentage:
						CalculateTimePercentage((TimePercentageCounterContext)context, mPreviousSample, mCurrentSample, mPropertyAccessor);
						break;
					case PerfCounterType.AverageQueueLength:
						CalculateAverageQueueLength((AverageQueueLengthCounterContext)context, mPreviousSample, mCurrentSample, mPropertyAccessor);
						break;
                    case PerfCounterType.Date:
                        SetDate(context, mCurrentSample, mPropertyAccessor);
                        break;
                    case PerfCounterType.ConstrainedInstantaneous:
                        CalculateConstrainedInstantaneous((InstantaneousCounterContext)context, mCurrentSample, mPropertyAccessor);
                        break;
				}
			}
		}

		public bool IsReady(string counter)
		{
			return GetContext(counter).Ready;
		}

		public double GetLast(string counter)
		{
			return GetContext(counter).Last;
		}

		public double GetAvg(string counter)
		{
			return GetContext(counter).Avg;
		}

		public double GetMin(string counter)
		{
			var ctx = GetContext(counter);
			return ctx.MinInitialized ? ctx.Min : 0;
		}

		public double GetMax(string counter)
		{
			var ctx = GetContext(counter);
			// MinInitialized serves as the flag that any statistic was recorded, so Max is
			// reported as 0 until Min has been set.
			return ctx.MinInitialized ? ctx.Max : 0;
		}

		/// <summary>
		/// Shared by all getters, so each of them throws for an unregistered name.
		/// </summary>
		private CounterContext GetContext(string counter)
		{
			if (mCounters.TryGetValue(counter, out CounterContext ctx))
				return ctx;
			throw new Exception(string.Format("Counter {0} is not registered.", counter));
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Returns without change when either raw value went backwards between samples. If the
		/// whole-run baseline is above the current values, it rebases instead of recording.
		/// Example: previous (100, 1000) and current (130, 1100) add the point (30, 100).
		/// </summary>
		public static void CalculateTime(TimeCounterContext context, PerformanceData previousSample, PerformanceData currentSample, GenericPropertyAccessor<PerformanceData> propertyAccessor)
		{
			if (previousSample == null)
			{
				return;
			}

			string propName = context.PropertyName;
			string depName = context.Dependency;

			UInt64 previousValue = GetPropValue(propName, previousSample, propertyAccessor);
			UInt64 currentValue = GetPropValue(propName, currentSample, propertyAccessor);

			UInt64 previousDependency = GetPropValue(depName, previousSample, propertyAccessor);
			UInt64 currentDependency = GetPropValue(depName, currentSample, propertyAccessor);

			if (previousValue > currentValue || previousDependency > currentDependency)
			{
				return;
			}

			UInt64 deltaValue = GetDifference(currentValue, previousValue);
			UInt64 deltaDependency = GetDifference(currentDependency, previousDependency);

			if (context.InitialValue > currentValue || context.InitialDependency > currentDependency)
			{
				context.InitialValue = currentValue;
				context.InitialDependency = currentDependency;
				return;
			}

			context.AddSamplePoint(deltaValue, deltaDependency);
			context.UpdateMetrics(currentValue, currentDependency);
			context.Ready = true;
		}

		/// <summary>
		/// Treats the property delta as milliseconds, measured against elapsed milliseconds, using
		/// integer math capped at 100. Example: a delta of 255 over 1000 ms gives 25500/1000 = 25.
		/// </summary>
		public static void CalculateTimePercentage(TimePercentageCounterContext context, PerformanceData previousSample, PerformanceData currentSample, GenericPropertyAccessor<PerformanceData> propertyAccessor)
		{
			if (previousSample == null)
			{
				return;
			}

			string propName = context.PropertyName;

			UInt64 previousValue = GetPropValue(propName, previousSample, propertyAccessor);
			UInt64 currentValue = GetPropValue(propName, currentSample, propertyAccessor);

			if (previousValue > currentValue)
			{
				return;
			}

			UInt64 deltaValue = GetDifference(currentValue, previousValue);
			UInt64 deltaTimeMs = (UInt64)(currentSample.CollectionTime - previousSample.CollectionTime).TotalMilliseconds;

			// The cast truncates, so gaps under one millisecond also give zero and are skipped.
			if (deltaTimeMs == 0 || previousSample.CollectionTime == currentSample.CollectionTime)
				return;

			double instantPercentValue = Math.Min(100UL, (100UL * deltaValue) / deltaTimeMs);

			context.Last = instantPercentValue;

			if (context.Min >= instantPercentValue)
			{
				context.Min = instantPercentValue;
			}

			if (context.Max <= instantPercentValue)
			{
				context.Max = instantPercentValue;
			}

			context.Total += instantPercentValue;
			context.Updates++;

			context.Avg = CalculateDoubleAverage(context.Total, context.Updates);
			context.Ready = true;
		}

		/// <summary>
		/// The delta comes from the dependency property, and the count from the counter's own
		/// property. The count cancels out of the result, which equals delta / (1000 * seconds).
		/// Example: a delta of 2000 over 2 s with a count of 4 gives rate 2 × 500 ms → 2 × 0.5 =
		/// 1.0.
		/// </summary>
		public static void CalculateAverageQueueLength(AverageQueueLengthCounterContext context, PerformanceData previousSample, PerformanceData currentSample, GenericPropertyAccessor<PerformanceData> propertyAccessor)
		{
			if (previousSample == null)
			{
				return;
			}

			string propName = context.PropertyName;
			string depName = context.Dependency;

			UInt64 previousValue = GetPropValue(depName, previousSample, propertyAccessor);
			UInt64 currentValue = GetPropValue(depName, currentSample, propertyAccessor);

			if (previousValue > currentValue)
			{
				return;
			}

			// collection time may have been updated but we actually got the same sample back.
			if (previousSample.CollectionTime == currentSample.CollectionTime)
			{
				return;
			}

			UInt64 numberOfProcesses = GetPropValue(propName, currentSample, propertyAccessor);
			double instantPercentValue = 0;
			// A zero count records 0 for this interval, and it still enters the average.
			if (numberOfProcesses > 0)
			{
				double deltaSecond = (currentSample.CollectionTime - previousSample.CollectionTime).TotalSeconds;
				double rate = numberOfProcesses / deltaSecond;
				double deltaValueMs = (double)GetDifference(currentValue, previousValue) / (double)numberOfProcesses;
				instantPercentValue = rate * TimeSpan.FromMilliseconds(deltaValueMs).TotalSeconds;
			}

			context.Last = instantPercentValue;

			if (context.Min >= instantPercentValue)
			{
				context.Min = instantPercentValue;
			}

			if (context.Max <= instantPercentValue)
			{
				context.Max = instantPercentValue;
			}

			context.Total += instantPercentValue;
			context.Updates++;

			context.Avg = CalculateDoubleAverage(context.Total, context.Updates);
			context.Ready = true;
		}

		/// <summary>
		/// No previous sample is needed; every raw reading counts toward the mean.
		/// </summary>
		public static void CalculateInstantaneous(InstantaneousCounterContext context, PerformanceData currentSample, GenericPropertyAccessor<PerformanceData> propertyAccessor)
		{
			UInt64 value = GetPropValue(context.PropertyName, currentSample, propertyAccessor);

			context.Last = value;

			if (context.Min >= value)
			{
				context.Min = value;
			}

			if (context.Max <= value)
			{
				context.Max = value;
			}

			context.Total += value;
			context.Updates++;

			context.Avg = CalculateDoubleAverage(context.Total, context.Updates);
			context.Ready = true;
		}

        /// <summary>
        /// UInt64.MaxValue readings are shown in Last but never added to the total. They only seed
        /// Min, Max or Avg while nothing else has been recorded, and ordinary readings later
        /// replace those seeds.
        /// </summary>
        public static void CalculateConstrainedInstantaneous(InstantaneousCounterContext context, PerformanceData currentSample, GenericPropertyAccessor<PerformanceData> propertyAccessor)
        {
			UInt64 value = GetPropValue(context.PropertyName, currentSample, propertyAccessor);

			context.Last = value;
			if (value == UInt64.MaxValue)
			{
				if (!context.MinInitialized || context.Min == UInt64.MaxValue)
				{
					context.Min = value;
				}

				if (context.Max == Double.MinValue)
				{
					context.Max = value;
				}

				if (context.Avg == 0.0)
				{
					context.Avg = value;
				}               
            }
			else
			{
				if (context.Min >= value)
				{
					context.Min = value;
				}

				// Also replaces a Max seeded from a UInt64.MaxValue reading, even though the new
				// value is smaller.
				if (context.Max == UInt64.MaxValue || context.Max < value)
				{
					context.Max = value;
				}

				context.Total += value;
				context.Updates++;

				context.Avg = CalculateDoubleAverage(context.Total, context.Updates);
			}
			context.Ready = true;
		}

        /// <summary>
        /// Copies the raw reading into both Last and Avg and tracks its extremes; no previous
        /// sample is involved.
        /// </summary>
        public static void SetDate(CounterContext context, PerformanceData currentSample, GenericPropertyAccessor<PerformanceData> propertyAccessor)
        {
            UInt64 value = GetPropValue(context.PropertyName, currentSample, propertyAccessor);

            context.Last = value;
            context.Avg = context.Last;

            if (context.Max <= context.Last)
            {
                context.Max = context.Last;
            }

            if (context.Min >= context.Last)
            {
                context.Min = context.Last;
            }

            context.Ready = true;
        }

        /// <summary>
        /// Last is units per second between the two samples, and Avg is units per second since
        /// StartTime. Example: 100 → 160 over 2 s gives Last 30. On the first call StartTime equals
        /// the current time, so Avg and Ready wait for a later sample.
        /// </summary>
        public static void CalculateCumulative(CumulativeCounterContext context, PerformanceData previousSample, PerformanceData currentSample, GenericPropertyAccessor<PerformanceData> propertyAccessor)
		{
			if (previousSample == null)
			{
				return;
			}

			string propName = context.PropertyName;
			UInt64 previousValue = GetPropValue(propName, previousSample, propertyAccessor);
			UInt64 currentValue = GetPropValue(propName, currentSample, propertyAccessor);

			// Also moves the window start back if a sample's time precedes the stored start.
			if (context.StartTime > currentSample.CollectionTime)
			{
				context.StartTime = currentSample.CollectionTime;
				context.InitialValue = currentValue;
			}

			if (previousValue > currentValue)
			{
				return;
			}

			UInt64 deltaValue = GetDifference(currentValue, previousValue);

			double instantDeltaSec = (currentSample.CollectionTime - previousSample.CollectionTime).TotalSeconds;

			if (instantDeltaSec <= 0)
			{
				return;
			}

			double instantRateValue = deltaValue / instantDeltaSec;

			context.Last = instantRateValue;

			if (context.Min >= instantRateValue)
			{
				context.Min = instantRateValue;
			}

			if (context.Max <= instantRateValue)
			{
				context.Max = instantRateValue;
			}

			double avgDeltaSec = (currentSample.CollectionTime - context.StartTime).TotalSeconds;

			if (avgDeltaSec <= 0)
			{
				return;
			}

			// A counter that fell below the baseline restarts the averaging window at this sample.
			if (context.InitialValue > currentValue)
			{
				context.InitialValue = currentValue;
				context.StartTime = currentSample.CollectionTime;
				return;
			}

			deltaValue = GetDifference(currentValue, context.InitialValue);
			context.Avg = CalculateDoubleAverage(deltaValue, avgDeltaSec);
			context.Ready = true;
		}

		/// <summary>
		/// No zero guard; every caller checks or ensures a nonzero denominator first.
		/// </summary>
		private static double CalculateDoubleAverage(double numerator, double denominator)
		{
			return numerator / denominator;
		}

		/// <summary>
		/// Divides as decimal and rounds to the nearest whole number before converting.
		/// </summary>
		private static UInt64 CalculateAverage(decimal numerator, decimal denominator)
		{
			return (UInt64)Math.Round(numerator / denominator);
		}

		public static UInt64 GetPropValue(string propertyName, PerformanceData sample, GenericPropertyAccessor<PerformanceData> propertyAccessor)
		{
			return propertyAccessor.GetValue(sample, propertyName);
		}
		/// <summary>
		/// Equal values give 0, and a current value below the previous one gives INVALID_VALUE
		/// instead of wrapping around.
		/// </summary>
		private static UInt64 GetDifference(UInt64 current, UInt64 previous)
		{
			if (current > previous)
			{
				return current - previous;
			}
			else
			{
				if (current == previous)
				{
					return 0;
				}
			}

			return INVALID_VALUE;
		}
		#endregion
	}
}
