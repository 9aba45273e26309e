/*
 * View model over the recommended-henchman row. ActionType writes through with OnRowChanged, and
 * Henchman is the config row that Load links by id.
 */
using Melsatra.Data;
using Melsatra.ViewModels;

namespace EVL.Business
{
    public class UserRecommendHenchman : ViewModel<Models.DB.UserRecommendHenchman>
    {
        public UserRecommendHenchman(Models.DB.UserRecommendHenchman dao, IUnitOfWork unitOfWork) : base(dao, unitOfWork)
        {
        }

        public string ActionType
        {
            get { return Dao.ActionType; }
            set { Dao.ActionType = value; OnRowChanged(); }
        }

        public Henchman Henchman { get; set; }
    }
}
