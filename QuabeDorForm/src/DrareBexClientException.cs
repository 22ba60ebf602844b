/*
 * Exception that carries an integer error code, a message and a retry flag, read through getter
 * methods; an error code of zero counts as no error.
 */
using System;

namespace QuabeDor.Form
{
  public class DrareBexClientException : Exception
    {
        public const int NO_ERROR = 0;

        private int errorCode;
        private string message;
        private bool needRetry;

        public DrareBexClientException(int errorCode, string message, bool needRetry)
        {
            this.errorCode = errorCode;
            this.message = message;
            this.needRetry = needRetry;
        }

        public int GetErrorCode()
        {
            return this.errorCode;
        }

        public string GetMessage()
        {
            return this.message;
        }

        public bool IsNeedRetry() {
            return needRetry;
        }

        public bool IsNoError() {
            return GetErrorCode() == NO_ERROR;
        }

        /// <summary>
        /// The base constructor receives no message, so this override supplies Message; for (5,
        /// "x", true) it reads "code:5, needRetry: True, message: x".
        /// </summary>
        public override string Message => $"code:{errorCode}, needRetry: {needRetry}, message: {message}";
    }

}
