/*
 * View model over a henchman collection row, where IsOwned and IsNew write through with
 * OnRowChanged. GachaHenchman sets both flags and ReadHenchman clears IsNew. Henchman is the
 * config row that Load links, and it is not stored.
 */
using Melsatra.Data;
using Melsatra.ViewModels;

namespace EVL.Business
{
    public class UserHenchman : ViewModel<Models.DB.UserHenchman>
    {
        public UserHenchman(Models.DB.UserHenchman dao, IUnitOfWork unitOfWork) : base(dao, unitOfWork)
        {
        }

        public bool IsOwned
        {
            get { return Dao.IsOwned; }
            set { Dao.IsOwned = value; OnRowChanged(); }
        }

        public bool IsNew
        {
            get { return Dao.IsNew; }
            set { Dao.IsNew = value; OnRowChanged(); }
        }

        public Henchman Henchman { get; set; }
    }
}
