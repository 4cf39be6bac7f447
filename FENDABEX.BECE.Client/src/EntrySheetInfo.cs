/*
 * Declares an empty public class with no fields, properties or methods.
 */
namespace FENDABEX.BECE.Client
{
    public class EntrySheetInfo
    {
    }
}
