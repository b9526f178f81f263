using System.Collections.Generic;
using System.Linq;

namespace EvveVex.Executive
{

    /// <summary>
    /// Contains information about the calculated collection of estimated values.
    /// </summary>
    public class AllocationEstimationResult
    {
        /// <summary>
        /// The allocation threshold has been reached in the predicted growth of capacity.
        /// </summary>
        public bool ThresholdReached;

        /// <summary>
        /// The date at which the allocation threshold was, or is predicted to be, reached in the next 30 days.
        /// </summary>
        public System.DateTime ThresholdReachedDate;

        /// <summary>
        /// A collection of predicted <see cref="XYPoint"/> values for the next 30 days,
        /// based on the supplied input collection of actual performance data <see cref="XYPoint"/> values.
        /// </summary>
        public ICollection<XYPoint> EstimatedCollection;
    }

    /// <summary>
    /// Estimates the growth of a storage data collection.
    /// </summary>
    public class AllocationEstimator
    {
        private const int MIN_APPROX_POINTS = 3;

        /// <summary>
        /// Estimates the growth of a storage data collection.
        /// </summary>
        /// <param name="recoredPerformance">
        /// Actual performance recorded values of a storage item.
        /// </param>
        /// <param name="resolution">
        /// The interval at which to calculate the next values.
        /// </param>
        /// <param name="threshold">
        /// The usage threshold to warn about the value reaching.
        /// </param>
        /// <returns>
        /// The calculated estimated values and the date or prediction that
        /// the threshold is reached in the next 30 days, or null if there are
        /// not enough performance values to perform a calculation.
        /// </returns>
        public AllocationEstimationResult CreateEstimatedCollection(IEnumerable<XYPoint> recoredPerformance, System.TimeSpan resolution, ulong threshold)
        {
            AllocationEstimationResult result = new AllocationEstimationResult();

            var actualDataPoints = recoredPerformance.OrderBy(p => p.X).ToList();
            var dataPointsCount = actualDataPoints.Count;
            if (dataPointsCount == 0)
            {
                return null;
            }

            int estimatedPointsCount = (int)(AllocationEstimatorConstatnts.PREDICTION_INTERVAL_MS / resolution.TotalMilliseconds);
            var lastPoint = actualDataPoints[dataPointsCount - 1];
            var estimatedCollection = new List<XYPoint>(estimatedPointsCount + 1) { lastPoint };
            var angleRatioByPoint = CalculateAngleRatioByPoint(dataPointsCount, actualDataPoints, out double weightSum);

            if (angleRatioByPoint.Count < MIN_APPROX_POINTS)
            {
                return null;
            }

            var ratio = angleRatioByPoint.Values.Sum() / weightSum;
            System.DateTime currentPoint = lastPoint.X;
            for (int i = 0; i < estimatedPointsCount; i++)
            {
                currentPoint = currentPoint.Add(resolution);
                double nextValue = lastPoint.Y + (currentPoint.TotalMilliseconds() - lastPoint.X.TotalMilliseconds()) * ratio;
                var estimatedPoint = new XYPoint(currentPoint, (ulong)nextValue);
                if (!result.ThresholdReached && estimatedPoint.Y >= threshold)
                {
                    result.ThresholdReachedDate = estimatedPoint.X;
                    result.ThresholdReached = true;
                }
                estimatedCollection.Add(estimatedPoint);
            }

            result.EstimatedCollection = estimatedCollection;
            return result;
        }

        private static Dictionary<XYPoint, double> CalculateAngleRatioByPoint(int dataPointsCount, List<XYPoint> actualDataPoints, out double weightSum)
        {
            Dictionary<XYPoint, double> angleRatioByPoint = new Dictionary<XYPoint, double>(dataPointsCount);
            weightSum = 0;
            for (int i = 1; i < dataPointsCount; i++)
            {
                var previous = actualDataPoints[i - 1];
                var currentPoint = actualDataPoints[i];
                double weight = i - 1;
                double countedWeight = weight / (dataPointsCount - 2);
                double decreasingWeight = (System.Math.Pow(System.Math.E, countedWeight - 1) - System.Math.Pow(System.Math.E, -1))
                    / (1 - System.Math.Pow(System.Math.E, -1));

                if (currentPoint.Y >= previous.Y)
                {
                    double angle = (currentPoint.Y - previous.Y)
                        / (currentPoint.X.TotalMilliseconds() - previous.X.TotalMilliseconds())
                        * decreasingWeight;
                    angleRatioByPoint.Add(currentPoint, angle);
                    weightSum += decreasingWeight;
                }
            }

            return angleRatioByPoint;
        }
    }
}
