/*
 * Saved news record; News is the config row that UserService attaches.
 */
namespace EVL.Business
{
    public class UserNewsRecord : Models.DB.UserNewsRecord
    {
        public News News { get; set; }
    }
}
