/*
 * Callback interface that receives an error code, a message and a retry flag through
 * OnStopUpdating.
 */
namespace QuabeDor.Form
{
  public interface IGCCLientStopUpdatingListener
    {
        void OnStopUpdating(int errorCode, string message, bool needRetry);
    }
}
