// Stand-in for the Welririx platform's work management (Welririx.WorkManagement): activity definitions
// (WORKMANAGEMENT.ActivityDefinition: ActivityCode, Description, StandardWorkOrder), standard work orders
// (WORKMANAGEMENT.StandardWorkOrder: Name, Description, Activities as codes separated by ','), work orders, and their pickers.
using System;
using System.Linq;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.WorkManagement
{
    /// <summary>A work order (WORKMANAGEMENT.WorkOrder, keyed by its number): completed or not.</summary>
    public interface IWorkOrder : IComponent
    {
        int WorkOrderNumber { get; }
        bool IsCompleted { get; }
    }

    public class WorkOrder : Component, IWorkOrder
    {
        public WorkOrder() { Moniker = "Welririx.WorkManagement.WorkOrder"; }

        public override string KeyName { get { return "WorkOrderNumber"; } }
        public int WorkOrderNumber { get { return Key; } }
        public bool IsCompleted { get { return GetBool("IsCompleted"); } }
    }

    public interface IStandardWorkOrder : IComponent
    {
        string Name { get; set; }
        Result Clear();
        /// <summary>True where the standard work order may be used for the activity <paramref name="activityCode"/>.</summary>
        bool ValidActivity(string activityCode);
    }

    public class StandardWorkOrder : Component, IStandardWorkOrder
    {
        public StandardWorkOrder() { Moniker = "Welririx.WorkManagement.StandardWorkOrder"; }

        public string Name { get { return GetString("Name") ?? ""; } set { this["Name"] = value; } }
        public override Result LoadByID() { return LoadBy("Name"); }

        public bool ValidActivity(string activityCode)
        {
            return (GetString("Activities") ?? "").Split(',').Any(a => string.Equals(a.Trim(), (activityCode ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
        }
    }

    public interface IActivityDefinition : IComponent
    {
        string ActivityCode { get; set; }
        IStandardWorkOrder StandardWorkOrder { get; }
        Result Clear();
    }

    public class ActivityDefinition : Component, IActivityDefinition
    {
        public ActivityDefinition() { Moniker = "Welririx.WorkManagement.ActivityDefinition"; }

        public string ActivityCode { get { return GetString("ActivityCode") ?? ""; } set { this["ActivityCode"] = value; } }
        public override Result LoadByID() { return LoadBy("ActivityCode"); }

        /// <summary>The standard work order the activity names.</summary>
        public IStandardWorkOrder StandardWorkOrder
        {
            get
            {
                StandardWorkOrder order = new StandardWorkOrder { Name = GetString("StandardWorkOrder") ?? "" };
                if (order.Name.Length > 0) order.LoadByID();
                return order;
            }
        }
    }

    /// <summary>Lists the activity definitions; the one picked goes back to the caller as its code.</summary>
    public class ActivityDefnPopupApplet : Welririx.AssetManagement.CodePickerApplet
    {
        public new Result InitView(string activityCode) { return Open("Activity Definitions", "Welririx.WorkManagement.ActivityDefinition", "ActivityCode", activityCode); }
    }

    /// <summary>Lists the standard work orders of an activity; the one picked goes back as the number of work orders picked and its name.</summary>
    public class StandardWorkOrderPopupApplet : Welririx.AssetManagement.CodePickerApplet
    {
        private string m_Activity;

        public Result InitView(string standardWorkOrder, string activityCode)
        {
            m_Activity = activityCode;
            return Open("Standard Work Orders", "Welririx.WorkManagement.StandardWorkOrder", "Name", standardWorkOrder);
        }

        protected override bool Offers(Component item) { return ((StandardWorkOrder)item).ValidActivity(m_Activity); }

        protected override Result Picked(string name) { return CloseModalView(true, 1, name); }
    }
}
