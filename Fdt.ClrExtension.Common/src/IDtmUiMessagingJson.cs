/*
 * Adds to IDtmUiMessaging two events carrying arrays of DtmWebUiMessage and FdtFitsDataSubSetInfo,
 * and a Begin, Cancel and End trio, linked by one IAsyncResult, for sending an FdtFitsRequest and
 * getting its FdtFitsResponse.
 */
using System;
using Fdt.Dtm;
using Fdt.Fits;

namespace OEMFDTContainer.DtmRuntime.Ui
{
    /// <summary>
    /// IDtmUiMessaging with the JSON-style events and calls.
    /// </summary>
    internal interface IDtmUiMessagingJson : IDtmUiMessaging
    {
        event Action<DtmWebUiMessage[]> DtmSpecificEventOccuredJson;

        event Action<FdtFitsDataSubSetInfo[]> TransactionCommittedJson;

        IAsyncResult BeginSendMessagesJson(FdtFitsRequest request, AsyncCallback callback, object asyncState);

        void CancelSendMessagesJson(IAsyncResult asyncResult);

        FdtFitsResponse EndSendMessagesJson(IAsyncResult asyncResult);
    }
}
