/*
 * Maps rows of the ui_text table to objects through SQLite4Unity3d attributes, with a name column
 * and one string property per language column. The library matches each property to the column
 * named in its attribute, not to the property name.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("ui_text")]
    public class UIText : IDataAccessObject
    {
        /// <summary>
        /// SQLite4Unity3d builds objects through this public parameterless constructor when it
        /// reads rows.
        /// </summary>
        public UIText()
        {
        }
        [PrimaryKey]
        [AutoIncrement]
        [Column("ui_text_id")]
        public int UITextId { get; set; }
        [Column("ui_text_name")]
        public string UITextName { get; set; }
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
