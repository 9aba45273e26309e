using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    /// <summary>
    /// Config row of a news headline, one text column per language as in UIText; a negative
    /// price change factor is a falling price.
    /// </summary>
    [Table("news")]
    public class News : IDataAccessObject
    {
        public News()
        {
        }
        [PrimaryKey]
        [Column("news_id")]
        public int NewsId { get; set; }
        [Column("news_type")]
        public string NewsType { get; set; }
        [Column("price_change_factor")]
        public float PriceChangeFactor { get; set; }
        [Column("text_en")]
        public string TextEN { get; set; }
        [Column("text_zhtw")]
        public string TextZHTW { get; set; }
        [Column("text_zhcn")]
        public string TextZHCN { get; set; }
        [Column("text_french")]
        public string TextFrench { get; set; }
        [Column("text_russian")]
        public string TextRussian { get; set; }
        [Column("text_jp")]
        public string TextJP { get; set; }
        [Column("text_kr")]
        public string TextKR { get; set; }
    }
}
