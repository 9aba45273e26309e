namespace EVL.Business
{
    public class StoreProduct : Models.DB.StoreProduct
    {
        /// <summary>
        /// A bundle is bought once; the other products can be bought again.
        /// </summary>
        public bool IsNonConsumable()
        {
            return ProductType == "Bundle";
        }
    }
}
