/*
 * Maps the user_store_product table, one row per caller-supplied store product id, each with a
 * purchased flag.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace EVL.Models.DB
{
    [Table("user_store_product")]
    public class UserStoreProduct : IDataAccessObject
    {
        public UserStoreProduct()
        {
        }
        [PrimaryKey]
        [Column("store_product_id")]
        public int StoreProductId { get; set; }
        [Column("purchased")]
        public bool Purchased { get; set; }
    }
}
