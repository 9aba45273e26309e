using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    /// <summary>
    /// Config row of one reward of a store product: a currency amount or a henchman.
    /// </summary>
    [Table("store_product_bundle")]
    public class StoreProductBundle : IDataAccessObject
    {
        public StoreProductBundle()
        {
        }
        [PrimaryKey]
        [Column("store_product_bundle_id")]
        public int StoreProductBundleId { get; set; }
        [Column("store_product_id")]
        public int StoreProductId { get; set; }
        [Column("currency_type")]
        public string CurrencyType { get; set; }
        [Column("amount")]
        public int Amount { get; set; }
        [Column("henchman_id")]
        public int HenchmanId { get; set; }
    }
}
