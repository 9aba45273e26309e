using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    /// <summary>
    /// Config row of a store product; ProductId is the app store's id and ProductType says what
    /// it earns.
    /// </summary>
    [Table("store_product")]
    public class StoreProduct : IDataAccessObject
    {
        public StoreProduct()
        {
        }
        [PrimaryKey]
        [Column("store_product_id")]
        public int StoreProductId { get; set; }
        [Column("product_id")]
        public string ProductId { get; set; }
        [Column("sku")]
        public string Sku { get; set; }
        [Column("product_type")]
        public string ProductType { get; set; }
        [Column("amount")]
        public int Amount { get; set; }
        [Column("purchase_cost")]
        public float PurchaseCost { get; set; }
        [Column("remove_ads")]
        public bool RemoveAds { get; set; }
    }
}
