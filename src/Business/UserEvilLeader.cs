/*
 * View model over the single evil-leader row. Every setter writes the Dao field and then calls
 * OnRowChanged. UserService.GiveUpEvilLeader moves ActionType from "Active" to "Leave", while the
 * remaining time, the amount and the required amount stay as stored.
 */
using Melsatra.Data;
using Melsatra.ViewModels;

namespace EVL.Business
{
    public class UserEvilLeader : ViewModel<Models.DB.UserEvilLeader>
    {
        public UserEvilLeader(Models.DB.UserEvilLeader dao, IUnitOfWork unitOfWork) : base(dao, unitOfWork)
        {
        }

        public string ActionType
        {
            get { return Dao.ActionType; }
            set { Dao.ActionType = value; OnRowChanged(); }
        }

        public int ActionRemainTime
        {
            get { return Dao.ActionRemainTime; }
            set { Dao.ActionRemainTime = value; OnRowChanged(); }
        }

        public long Amount
        {
            get { return Dao.Amount; }
            set { Dao.Amount = value; OnRowChanged(); }
        }

        public long RequireAmount
        {
            get { return Dao.RequireAmount; }
            set { Dao.RequireAmount = value; OnRowChanged(); }
        }
    }
}
