/*
 * Level id constants whose values equal their names, so code can name levels without repeating
 * string literals.
 */
namespace Undying
{
    public static class LevelIds
    {
        public const string AnLing_House_L1 = "AnLing_House_L1";
        public const string AnLing_House_L2 = "AnLing_House_L2";
        public const string Beach_Motel_Room_03 = "Beach_Motel_Room_03";
        public const string AnLing_Choice = "AnLing_Choice";
    }

}
