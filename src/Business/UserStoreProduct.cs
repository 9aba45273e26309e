/*
 * Store product row type; Purchased marks a product that has been bought.
 */
namespace EVL.Business
{
    public class UserStoreProduct : Models.DB.UserStoreProduct
    {
    }
}
