/*
 * Carries the outcome of an operation as a status, a message and an optional exception.
 * SetException turns an exception into a Failed result, and ToString puts a label for the status
 * before the message.
 */
using System;

namespace RENLEREN.Common.Results
{
    public class GenericResult
    {

        #region Public Methods

        public GenericResult()
        {
            Status = ResultStatus.None;
        }

        public GenericResult(string message, ResultStatus status)
        {
            Message = message;
            Status = status;
        }

        /// <summary>
        /// This constructor goes through SetException, so the status is always Failed.
        /// </summary>
        public GenericResult(string prefix, Exception ex)
        {
            SetException(prefix, ex);
        }

        #endregion

        #region Public Properties 

        public ResultStatus Status { get; set; }
        public string Message { get; set; }
        public Exception Exception { get; set; }

        #endregion

        #region Public Methods

        public void SetException(string prefix, Exception ex)
        {
            Status = ResultStatus.Failed;
            // The prefix comes before the exception's messages; a null ex throws here.
            Message = prefix + " " + ex.GetMessage(" ");
            Exception = ex;
        }

        public override string ToString()
        {
            string result = string.Empty;

            // For example, Failed with the message "x" gives "ERRO: x". None, or any status
            // without a case here, gives the message alone.
            switch (Status)
            {
                case ResultStatus.Sucess:
                    result = "SUCESSO: ";
                    break;
                case ResultStatus.Aborted:
                    result = "ABORTADO: ";
                    break;
                case ResultStatus.Failed:
                    result = "ERRO: ";
                    break;
            }

            return result + Message;
        }

        #endregion
    }
}
