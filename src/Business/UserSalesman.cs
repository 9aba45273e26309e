/*
 * View model over the salesman row. ActionType writes through with OnRowChanged, and Decoration is
 * the linked config decoration, null when the id matches none.
 */
using Melsatra.Data;
using Melsatra.ViewModels;

namespace EVL.Business
{
    public class UserSalesman : ViewModel<Models.DB.UserSalesman>
    {
        public UserSalesman(Models.DB.UserSalesman dao, IUnitOfWork unitOfWork) : base(dao, unitOfWork)
        {
        }

        public string ActionType
        {
            get { return Dao.ActionType; }
            set { Dao.ActionType = value; OnRowChanged(); }
        }

        public Decoration Decoration { get; set; }
    }
}
