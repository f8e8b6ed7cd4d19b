/*
 * String keys for group records; each constant's value equals its own name.
 */
namespace WelteNix
{
    public static class GroupInfoFields
    {
        public const string Name = "Name";
        public const string ID = "ID";
        public const string Members = "Members";
        public const string MemberIDs = "MemberIDs";
        public const string IsDeleted = "IsDeleted";
    }
}
