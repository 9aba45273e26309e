/*
 * Bundle row type whose currency entries are earned when a product is bought.
 */
namespace EVL.Business
{
    public class StoreProductBundle : Models.DB.StoreProductBundle
    {
    }
}
