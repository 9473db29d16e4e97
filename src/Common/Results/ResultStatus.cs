/*
 * Outcome states of an operation, where None is the zero default.
 */
namespace RENLEREN.Common.Results
{
    public enum ResultStatus
    {
        None,
        Sucess,
        Aborted,
        Failed
    }
}
