using System.ComponentModel;
using System.Windows.Media;

namespace WriteSys
{
    /// <summary>
    /// One column of a stacked column chart: its category and the two stacked values (A below, B
    /// on top), with the colour of its data point. Charts bind to these by property path.
    /// </summary>
    public class MultiDataValue : INotifyPropertyChanged
    {
        private object _independentValue;
        private double _dependentValueA;
        private double _dependentValueB;
        private Brush _favoriteColor;

        public object IndependentValue
        {
            get { return _independentValue; }
            set { _independentValue = value; OnPropertyChanged("IndependentValue"); }
        }

        public double DependentValueA
        {
            get { return _dependentValueA; }
            set { _dependentValueA = value; OnPropertyChanged("DependentValueA"); }
        }

        public double DependentValueB
        {
            get { return _dependentValueB; }
            set { _dependentValueB = value; OnPropertyChanged("DependentValueB"); }
        }

        public Brush FavoriteColor
        {
            get { return _favoriteColor; }
            set { _favoriteColor = value; OnPropertyChanged("FavoriteColor"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }

    /// <summary>
    /// One column of the per-term usage chart: Key is the count, Value the term's name.
    /// </summary>
    public class TermData
    {
        public int Key { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// One point of the score lines: the submission's number with its machine and teacher score.
    /// </summary>
    public class SalesData
    {
        public int Num { get; set; }
        public double? MTScore { get; set; }
        public double? TeaScore { get; set; }
    }
}
