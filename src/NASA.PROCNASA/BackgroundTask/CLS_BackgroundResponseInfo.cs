/*
 * Carries a background step's report to its form. CLS_BackgroundResponseInfo is a property bag
 * filled by the worker. CLS_BackgroundResponse wraps it as EventArgs so that it can travel through
 * an EventHandler<T> event.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace NASA.PROCNASA.BackgroundTask
{
    /// <summary>
    /// Lo que un proceso en segundo plano informa a su formulario: el paso y sus valores.
    /// </summary>
    public class CLS_BackgroundResponseInfo
    {
        public string StepCustom { get; set; }
        public string MssgGral { get; set; }
        public string MssgDet { get; set; }
        public string MssgError { get; set; }
        public bool BoolValue { get; set; }
        public int IntValue { get; set; }
        public string StrValue { get; set; }
        public DataTable TableValue { get; set; }
        public object Obj { get; set; }
        public List<object> ObjList { get; set; }
    }

    public class CLS_BackgroundResponse : EventArgs
    {
        public CLS_BackgroundResponse(CLS_BackgroundResponseInfo response)
        {
            // Stores the same instance, not a copy, so changes made to the info after the event is
            // raised are visible to handlers.
            Response = response;
        }

        public CLS_BackgroundResponseInfo Response { get; }
    }
}
