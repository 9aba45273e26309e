/*
 * View model over the player row, where PlayerName and ActionType write the Dao field and call
 * OnRowChanged. QuestReturnHenchmanId lives only on this object: it is not part of the row, and
 * setting it raises no change notice.
 */
using Melsatra.Data;
using Melsatra.ViewModels;

namespace EVL.Business
{
    public class UserPlayer : ViewModel<Models.DB.UserPlayer>
    {
        public UserPlayer(Models.DB.UserPlayer dao, IUnitOfWork unitOfWork) : base(dao, unitOfWork)
        {
        }

        public string PlayerName
        {
            get { return Dao.PlayerName; }
            set { Dao.PlayerName = value; OnRowChanged(); }
        }

        public string ActionType
        {
            get { return Dao.ActionType; }
            set { Dao.ActionType = value; OnRowChanged(); }
        }

        /// <summary>
        /// The henchman back from a quest, 0 when none.
        /// </summary>
        public int QuestReturnHenchmanId { get; set; }
    }
}
