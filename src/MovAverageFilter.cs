using System;

namespace GalriVo
{
    /// <summary>
    /// Smooths a trace with a moving average over five samples: each value becomes the mean of the
    /// samples from two before to two after it, and of fewer samples at both ends.
    /// </summary>
    public class MovAverageFilter
    {
        public double[] filterData(double[] data)
        {
            double[] filteredData = new double[data.Length];

            for (int i = 0; i < data.Length; i++)
            {
                int first = Math.Max(0, i - 2);
                int last = Math.Min(data.Length - 1, i + 2);
                double sum = 0;

                for (int j = first; j <= last; j++)
                {
                    sum += data[j];
                }

                filteredData[i] = sum / (last - first + 1);
            }

            return filteredData;
        }
    }
}
