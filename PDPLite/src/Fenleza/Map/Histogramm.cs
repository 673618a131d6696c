/*
 * Builds frequency histograms of double values in two ways. Add takes values one at a time. It
 * tracks the overall extremes and sums, sorts values in [_MinBnd, _MaxBnd) into sub-ranges through
 * Classify, and counts the rest as below or above range. Normalize later uses those counts to
 * shift the bounds. Calculate instead scans the z values of Pt3 points and rebuilds the sub-range
 * and cumulative arrays over the full min–max span. The sub-range getters read that layout.
 * GetColor maps a value to one of nine colour bands relative to the bounds.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;

namespace Fenleza.Map
{
    class Histogramm
    {
        /// <summary>
        /// Bounds used by Add, Classify, GetColor and Normalize. IsValid accepts a value equal to
        /// _MaxBnd, but Add counts such a value as above range.
        /// </summary>
        private double _MinBnd = 0.1, _MaxBnd = 5.0;
        /// <summary>
        /// Extremes of every value seen, whatever the bounds. SubRangeWidth and the sub-range
        /// getters are based on these.
        /// </summary>
        private double _AbsMinVal, _AbsMaxVal;
        /// <summary>
        /// Extremes among the in-range values from Add only.
        /// </summary>
        private double _MinVal, _MaxVal;
        private int _TotalValues, _ProcessedValues;
        private int _BelowRange, _AboveRange;
        /// <summary>
        /// Nine by default. Calculate replaces this count and both arrays, so later Classify and
        /// GetColor calls use the new count.
        /// </summary>
        private int _nSubRanges = 9;
        private int[] SubRanges = new int[9];
        private int[] CumFreqs = new int[9];

        double _TotalSum, _ProcessedSum;

        public int SubRangeCount { get { return _nSubRanges; } }
        public double SubRangeWidth { get { return (_AbsMaxVal - _AbsMinVal) / _nSubRanges; } }
        public double Avg => (_ProcessedValues > 0) ? _ProcessedSum / _ProcessedValues : 0;
        public double MinBnd { get { return _MinBnd; } }
        public double MaxBnd { get { return _MaxBnd; } }

        public bool IsValid(double AValue) => ((AValue >= _MinBnd) && (AValue <= _MaxBnd));

        /// <summary>
        /// Resets the counters and bins but keeps the bounds and the sub-range count. The extremes
        /// need no reset because Add reseeds them when _TotalValues is zero.
        /// </summary>
        public void Clear()
        {
            _TotalValues = 0;
            _ProcessedValues = 0;
            _BelowRange = 0;
            _AboveRange = 0;

            _TotalSum = 0;
            _ProcessedSum = 0;

            Array.Clear(SubRanges, 0, SubRanges.Length);
            Array.Clear(CumFreqs, 0, CumFreqs.Length);
        }

        public void Clear(double min, double max)
        {
            _MinBnd = min;
            _MaxBnd = max;
            Clear();
        }

        public void Add(double val)
        {
            if (_TotalValues == 0)
            {
                _AbsMinVal = val;
                _AbsMaxVal = val;
            }
            else
            {
                if (val < _AbsMinVal) _AbsMinVal = val;
                if (val > _AbsMaxVal) _AbsMaxVal = val;
            }
            _TotalValues++;
            _TotalSum = _TotalSum + val;

            // With the default bounds 0.1 and 5.0, a value of 5.0 counts as above range and 0.05
            // as below.
            if ((val >= _MinBnd) && (val < _MaxBnd))
            {
                if (_ProcessedValues == 0)
                {
                    _MinVal = val;
                    _MaxVal = val;
                }
                else
                {
                    if (val < _MinVal) _MinVal = val;
                    if (val > _MaxVal) _MaxVal = val;
                }
                _ProcessedValues++;
                _ProcessedSum = _ProcessedSum + val;
                Classify(val);
            }
            else
            {
                if (val < _MinBnd) _BelowRange++;
                if (val >= _MaxBnd) _AboveRange++;
            }
        }

        private void Classify(double val)
        {
            // Example with bounds 0.1 to 5.0 and 9 bins: 2.55 gives 2.45 * 9 / 4.9 = 4.5, which
            // floors to bin 4. The clamps guard the edges against rounding.
            int nSrt = (int)Math.Floor((val - _MinBnd) * _nSubRanges / (_MaxBnd - _MinBnd));
            if (nSrt >= _nSubRanges) nSrt = _nSubRanges - 1;
            if (nSrt < 0) nSrt = 0;
            SubRanges[nSrt]++;
        }

        public Color GetColor(double val)
        {
            if (val < _MinBnd)
                return Color.FromArgb(105, 47, 12);
            if (val >= MaxBnd)
                return Color.FromArgb(150, 255, 0);

            // No clamp here. Any index outside 0 to 8, including upper bands when _nSubRanges is
            // above nine, falls to the default colour.
            int colorn = (int)Math.Floor((val - MinBnd) * _nSubRanges / (_MaxBnd - _MinBnd));

            switch (colorn)
            {
                case 0:
                    return Color.FromArgb(40, 50, 20);
                case 1:
                    return Color.FromArgb(50, 60, 20);
                case 2:
                    return Color.FromArgb(60, 100, 30);
                case 3:
                    return Color.FromArgb(100, 150, 50);
                case 4:
                    return Color.FromArgb(0, 255, 0);
                case 5:
                    return Color.FromArgb(25, 255, 25);
                case 6:
                    return Color.FromArgb(30, 255, 0);
                case 7:
                    return Color.FromArgb(70, 255, 0);
                case 8:
                    return Color.FromArgb(110, 255, 0);
                default:
                    return Color.FromArgb(255, 0, 255);
            }
        }

        /// <summary>
        /// A 10% share of all values is the threshold. Below or above that share, MinBnd and MaxBnd
        /// each move by 5% of the current width. More than 50% above widens MaxBnd by 30%. Example:
        /// with 100 values and 5 below range, MinBnd rises by 5% of the width. With exactly 10
        /// below, it stays. Each step uses the width left by the previous step, and the counts are
        /// not reset.
        /// </summary>
        public void Normalize()
        {
            if (_TotalValues > 0)
            {
                if (_BelowRange < _TotalValues * 0.1)
                    _MinBnd += (_MaxBnd - _MinBnd) * 0.05;

                if (_AboveRange < _TotalValues * 0.1)
                    _MaxBnd -= (_MaxBnd - _MinBnd) * 0.05;

                if (_BelowRange > _TotalValues * 0.1)
                    _MinBnd -= (_MaxBnd - _MinBnd) * 0.05;

                if (_AboveRange > _TotalValues * 0.1)
                    if (_AboveRange > _TotalValues * 0.5)
                        _MaxBnd += (_MaxBnd - _MinBnd) * 0.3;
                    else
                        _MaxBnd += (_MaxBnd - _MinBnd) * 0.05;
            }
        }

        /// <summary>
        /// src is enumerated twice, so it must yield the same points both times. The bounds are
        /// ignored, and every point counts as processed.
        /// </summary>
        public void Calculate(IEnumerable src, int ANumOfSubranges)
        {
            int i = 0; _TotalSum = 0.0;
            foreach (Pt3 v in src)
            {
                if (i == 0)
                {
                    _AbsMinVal = v.z;
                    _AbsMaxVal = v.z;
                }
                else
                {
                    if (v.z < _AbsMinVal) _AbsMinVal = v.z;
                    if (v.z > _AbsMaxVal) _AbsMaxVal = v.z;
                }

                i++;
                _TotalSum = _TotalSum + v.z;
            }
            _TotalValues = i;
            _ProcessedValues = i;
            _ProcessedSum = _TotalSum;
            double avg = Avg;
            int j;

            // Example: z values from 0 to 10 with 5 sub-ranges give width 2. A z of 10 floors to 5
            // and is clamped to 4.
            double subRange = (_AbsMaxVal - _AbsMinVal) / (double)ANumOfSubranges;
            SubRanges = new int[ANumOfSubranges];
            CumFreqs = new int[ANumOfSubranges];
            _nSubRanges = ANumOfSubranges;

            foreach (Pt3 v in src)
            {
                int ssrnm = (int)Math.Floor((v.z - _AbsMinVal) / subRange);
                if (ssrnm >= _nSubRanges) ssrnm = _nSubRanges - 1;
                if (ssrnm < 0) ssrnm = 0;
                SubRanges[ssrnm]++;

                // Each value increments its own bin and every higher one, so CumFreqs[k] ends up
                // holding the number of values in bins 0 to k.
                for (j = ssrnm; j < ANumOfSubranges; j++)   //cumulative frequency for all values above actual
                    CumFreqs[j]++; 
            }

        }

        /// <summary>
        /// Uses the layout from Calculate. With minimum 0 and width 2, sub-range 3 spans 6 to 8.
        /// </summary>
        public double GetSubRangeLow(int ASubRange)
        {
            return _AbsMinVal + (ASubRange * SubRangeWidth);
        }

        public double GetSubRangeHigh(int ASubRange)
        {
            return GetSubRangeLow(ASubRange) + SubRangeWidth;
        }

        public int GetSubRangeValue(int ASubRange)
        {
            // The index is not checked, so one outside the array throws IndexOutOfRangeException.
            return SubRanges[ASubRange];
        }

        public int GetCumFreqValue(int ASubRange)
        {
            return CumFreqs[ASubRange];
        }

    }
}
