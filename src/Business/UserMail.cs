/*
 * View model over the mail row. ActionType writes through with OnRowChanged, and Mail is the
 * config mail that Load links.
 */
using Melsatra.Data;
using Melsatra.ViewModels;

namespace EVL.Business
{
    public class UserMail : ViewModel<Models.DB.UserMail>
    {
        public UserMail(Models.DB.UserMail dao, IUnitOfWork unitOfWork) : base(dao, unitOfWork)
        {
        }

        public string ActionType
        {
            get { return Dao.ActionType; }
            set { Dao.ActionType = value; OnRowChanged(); }
        }

        public Mail Mail { get; set; }
    }
}
