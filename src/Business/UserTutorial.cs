/*
 * View model of one tutorial row, which UserService keys by name. UserService moves ActionType
 * only from "Active" to "Finished".
 */
using Melsatra.Data;
using Melsatra.ViewModels;

namespace EVL.Business
{
    public class UserTutorial : ViewModel<Models.DB.UserTutorial>
    {
        public UserTutorial(Models.DB.UserTutorial dao, IUnitOfWork unitOfWork) : base(dao, unitOfWork)
        {
        }

        public string ActionType
        {
            get { return Dao.ActionType; }
            set { Dao.ActionType = value; OnRowChanged(); }
        }
    }
}
