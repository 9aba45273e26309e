using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    /// <summary>
    /// Config row of a mail and whether it asks to watch an ad.
    /// </summary>
    [Table("mail")]
    public class Mail : IDataAccessObject
    {
        public Mail()
        {
        }
        [PrimaryKey]
        [Column("mail_id")]
        public int MailId { get; set; }
        [Column("mail_type")]
        public string MailType { get; set; }
        [Column("watch_ads")]
        public bool WatchAds { get; set; }
    }
}
