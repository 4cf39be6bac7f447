/*
 * Declares a result type whose constructor takes a status, error, return value and message.
 */
namespace FENDABEX.BECE.Client
{
    public class OperationResultInfo
    {
        public OperationResultInfo(bool status, string error, object retVal, string message)
        {
        }
    }
}
