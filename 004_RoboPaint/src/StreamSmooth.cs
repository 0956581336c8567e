using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace RoboPaint
{
    class StreamSmooth
    {
        private List<Double> _smoothShape = null;
        private List<Double> _smoothValues = null;
        public int FilterDimension => _smoothShape.Count;
        private double _total;
        private double[] _tmpForShift;

        //we need a constructor to call the appropriate loading function
        public StreamSmooth(string smoothShapeFile)
        {
            LoadSmoothShapeFromFile(smoothShapeFile);
        }

        //to clear the history of the filter (set the buffer to zero)
        public void ClearFilterValues()
        {
            _smoothValues = new List<Double>(new double[_smoothShape.Count]);
        }

        //advanced loading, when we need to set the first value different from the others ones
        public void PushFirstValue(double firstVal)
        {
            _smoothValues.Clear();
            for (int i = 0; i < _smoothShape.Count; ++i)
            {
                _smoothValues.Add(firstVal);
            }
        }

        //to compute the next value, the new item is put first and the oldest one is dropped
        public void PushValue(double newVal)
        {
            _smoothValues.Insert(0, newVal);
            _smoothValues.RemoveAt(_smoothValues.Count - 1);
        }

        //this function do the realtime smoothing operation
        public double PopValue()
        {
            double smoothedValue = 0d;
            for (int q = 0; q < _smoothShape.Count; ++q)
            {
                smoothedValue += _smoothShape[q] * _smoothValues[q];
            }
            return smoothedValue;
        }

        //this function loads the filter from the configuration file
        private void LoadSmoothShapeFromFile(string smoothShapeFile)
        {
            List<string> tmpStrings = new List<String>();
            _smoothShape = new List<Double>();
            ClearFilterValues();
            if (!File.Exists(smoothShapeFile))
            {
                throw new FileNotFoundException("ERROR: [file]" + smoothShapeFile + "non trovata");
            }
            try
            {
                using (StreamReader sr = new StreamReader(smoothShapeFile))
                {
                    while (!sr.EndOfStream)
                    {
                        tmpStrings.AddRange(sr.ReadLine().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                        _smoothShape = tmpStrings.ConvertAll(new Converter<string, double>(Double.Parse));
                        break;
                    }
                    sr.Close();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                throw;
            }

            _tmpForShift = new double[_smoothShape.Count];

            ConvertFilterInPercentage();
            ClearFilterValues();
        }

        //to get a better value, we convert the filter shape in percentage
        private void ConvertFilterInPercentage()
        {
            _total = _smoothShape.Sum();
            _smoothShape = _smoothShape.ConvertAll(ToPercentage);
        }
        private double ToPercentage(double val)
        {
            return val / _total;
        }
    }

}
