/*
 * Recall returns a Sale, ShowPayment returns a Payment array, and ShowCompleted returns a
 * ShowCompletedResult, with Ok as the default value 0.
 */
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.Platform
{
    public enum ShowCompletedResult
    {
        Ok,
        RemoveLastPayment
    }

    public interface IDialogService
    {
        Sale Recall();
        void ShowParked(Sale model);
        ShowCompletedResult ShowCompleted(Sale model);
        Payment[] ShowPayment(Sale sale);
    }
}
