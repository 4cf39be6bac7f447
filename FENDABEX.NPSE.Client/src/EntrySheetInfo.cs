/*
 * Declares an empty class with no fields, properties or behaviour.
 */
namespace FENDABEX.NPSE.Client
{
    public class EntrySheetInfo
    {
    }
}
