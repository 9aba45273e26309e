using System.ComponentModel;
using System.Runtime.CompilerServices;
using Melsatra.Data;

namespace Melsatra.ViewModels
{
    /// <summary>
    /// Wraps a save row for the views. A setter of a row value writes the row, marks it changed in
    /// the unit of work and raises PropertyChanged.
    /// </summary>
    public abstract class ViewModel<TRow> : INotifyPropertyChanged where TRow : IDataAccessObject
    {
        private readonly IUnitOfWork _unitOfWork;

        protected ViewModel(TRow dao, IUnitOfWork unitOfWork)
        {
            Dao = dao;
            _unitOfWork = unitOfWork;
        }

        public TRow Dao { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnRowChanged([CallerMemberName] string propertyName = null)
        {
            _unitOfWork.Update(Dao);
            OnPropertyChanged(propertyName);
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
