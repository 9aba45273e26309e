using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    /// <summary>
    /// Tutorial progress, one row per tutorial name: None, Active or Finished.
    /// </summary>
    [Table("user_tutorial")]
    public class UserTutorial : IDataAccessObject
    {
        public UserTutorial()
        {
        }
        [PrimaryKey]
        [Column("tutorial_name")]
        public string TutorialName { get; set; }
        [Column("action_type")]
        public string ActionType { get; set; }
    }
}
