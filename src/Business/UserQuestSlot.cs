/*
 * Quest slot row type that UserService keys by its Slot value.
 */
namespace EVL.Business
{
    public class UserQuestSlot : Models.DB.UserQuestSlot
    {
    }
}
