// Stand-in for the Welririx platform's customer service (Welririx.CRM): service request types (CRM.ServiceRequestType:
// RequestTypeKey, RequestType, Description), service requests, and the request types' lookup, which hands the picked request type back to its caller.
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web;

namespace Welririx.CRM
{
    /// <summary>A service request (CRM.ServiceRequest, keyed by its number): resolved or not.</summary>
    public interface IServiceRequest : IComponent
    {
        int ServiceRequestNumber { get; }
        bool IsResolved { get; }
    }

    public class ServiceRequest : Component, IServiceRequest
    {
        public ServiceRequest() { Moniker = "Welririx.CRM.ServiceRequest"; }

        public override string KeyName { get { return "ServiceRequestNumber"; } }
        public int ServiceRequestNumber { get { return Key; } }
        public bool IsResolved { get { return GetBool("IsResolved"); } }
    }

    public interface IServiceRequestType : IComponent
    {
        string RequestType { get; set; }
        int RequestTypeKey { get; set; }
        Result Clear();
    }

    public class ServiceRequestType : Component, IServiceRequestType
    {
        public ServiceRequestType() { Moniker = "Welririx.CRM.ServiceRequestType"; }

        public override string KeyName { get { return "RequestTypeKey"; } }
        public string RequestType { get { return GetString("RequestType") ?? ""; } set { this["RequestType"] = value; } }
        public int RequestTypeKey { get { return Key; } set { Key = value; } }

        /// <summary>Loads the request type of this name.</summary>
        public override Result LoadByID() { return LoadBy("RequestType"); }
    }

    /// <summary>Lists the request types; the one picked goes back to the caller as its name.</summary>
    public class RequestTypeLookupApplet : Welririx.AssetManagement.CodePickerApplet
    {
        public new Result InitView(string requestType) { return Open("Request Types", "Welririx.CRM.ServiceRequestType", "RequestType", requestType); }
    }
}
