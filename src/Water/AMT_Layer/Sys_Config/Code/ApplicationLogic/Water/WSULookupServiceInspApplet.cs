namespace Welririx.AssetManagement.Water { 
    using System;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.AssetManagement;

    /// <summary>
    /// A UI applet used to look up a Service Inspection Type component that is associated with a Water Storage Unit.
    /// </summary>
    public class WSULookupServiceInspApplet : LookupServiceInspApplet
    {
        /// <summary>
        /// Gets the page URL for the user control associated with this applet.
        /// </summary>
        protected override string PageUrl
        {
            get
            {
                // The path must match the file name of this control, WSULookupServiceInsp.ascx, in
                // the WaterStorageUnit folder under PagePath.
                return this.PagePath + "/WaterStorageUnit/WSULookupServiceInsp.ascx";
            }
        }

        /// <summary>
        /// Gets the asset type.
        /// </summary>
        protected override int m_AssetType
        {
            // Must equal the asset type returned by WSUInspectionTypeApplet and
            // WSUServiceInspIndexInfoApplet.
            get { return 67;}
        }

        /// <summary>
        /// Delete the inspection with the specified inspection key
        /// </summary>
        /// <param name="InspKey">The inspection key</param>
        /// <returns>Indictes success or failure.</returns>
        protected override Result DeleteInspection(int InspKey)
        {
            Result result = Result.Success;

            // load the inspection with the specified key
            IWSUServiceInspection p_Insp = (IWSUServiceInspection)this.NewComponent("Welririx.AssetManagement.Water.WSUServiceInspection", this.CurrentUser);
            // The key is set through InspectionNumber before LoadByKey is called, so the load uses
            // this value.
            p_Insp.InspectionNumber = InspKey;
            result = p_Insp.LoadByKey();

            // proceed only if the insp exists
            if (result.IsSuccess && !result.IsNoDataFound)
            {
                // Delete runs only when the load succeeded and found data. For a missing
                // inspection, the load result is returned and nothing is deleted.
                result = p_Insp.Delete();
            }
            return result;
        }
    }
}
