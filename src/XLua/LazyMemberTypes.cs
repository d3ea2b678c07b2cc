/*
 * Member kinds with explicit values 0 to 5, so their numbers stay fixed.
 */
namespace XLua
{
    public enum LazyMemberTypes
    {
        Method = 0,
        FieldGet = 1,
        FieldSet = 2,
        PropertyGet = 3,
        PropertySet = 4,
        Event = 5,
    }
}
