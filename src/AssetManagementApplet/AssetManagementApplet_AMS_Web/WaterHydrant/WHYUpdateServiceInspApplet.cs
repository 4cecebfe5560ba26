using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Persistence;
using Welririx.AssetManagement.Common;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Hydrant update applet. The SwapRule_ methods load each tab's control from PagePath +
	/// "/WaterHydrant/".
	/// </summary>
	public class WHYUpdateServiceInspApplet : Welririx.AssetManagement.AssetUpdateServiceInspApplet
	{
        //Define Variables
        protected override string PageUrl
        {
            get
            {
                // The file name at the end of this path must match m_PAGE_UPDATESERVINSPNAME.
                return base.PagePath + "/WaterHydrant/WHYUpdateServiceInsp.ascx";
            }
        }

        protected override string m_PAGE_UPDATESERVINSPNAME
        {
            get
            {
                return "WHYUpdateServiceInsp.ascx";
            }
        }

        protected override string m_InspTypeAccessGroupPath
        {
            get
            {
                // Same path as in WHYCreateServiceInspApplet and WHYServiceInspTypeInfoApplet,
                // trailing slash included.
                return "Asset Management/Water/Hydrant/Inspections/";
            }
        }

        protected override string m_MON_INDXHIST
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYIndexHistory";
            }
        }

        protected override string m_MON_SERVINSPTYPEINDX
        {
            get 
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionTypeIndex";
            }
        }

        protected override string m_MON_SERVINSPTYPEDETAIL
        {
            get 
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionTypeDetail";
            }
        }

        protected override string m_APP_CREATEOBS
        {
            get 
            {
                return "Welririx.AssetManagement.Water.WHYCreateServiceInspObsApplet";
            }
        }

        protected override string m_APP_INFOBUTTON
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYOpenInstructionApplet";
            }
        }

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			// Same three entries and names that WHYCreateServiceInspApplet adds. The returned
			// result is the base result.
			base.CompList.Add("Welririx.AssetManagement.Water.WHYServiceInspection", "ServiceInsp");
			base.CompList.Add("Welririx.AssetManagement.Water.WHYIndexHistoryCollection", "IndexHistories");
			base.CompList.Add("Welririx.AssetManagement.Water.WHYServiceInspectionType", "ServiceInspType");

			return result;
		}

        /// <summary>
        /// Swaps the information layer for the service inspection.
        /// </summary>
        /// <param name="keys">The first element is the primary key of the instance.</param>
        /// <returns>A Result value</returns>
        public Result SwapRule_Information( params object[] keys )
        {
            Result result = Result.Success;
            // keys must hold at least one element, and keys[0] must be a string or null. Otherwise
            // the index or the cast throws before FillTab runs. The same applies to every
            // SwapRule_ method below.
            result = FillTab( VContext.SourceID, (string)keys[0], PagePath + "/WaterHydrant/WHYUpdateServiceInsp_Info.ascx" );
            return result;
        }

        /// <summary>
        /// Swaps the safety layer for the service inspection.
        /// </summary>
        /// <param name="keys">The first element is the primary key of the instance.</param>
        /// <returns>A Result value</returns>
        public Result SwapRule_Safety( params object[] keys )
        {
            Result result = Result.Success;
            result = FillTab( VContext.SourceID, (string)keys[0], PagePath + "/WaterHydrant/WHYUpdateServiceInsp_Safety.ascx" );
            return result;
        }

        /// <summary>
        /// Swaps the attachments layer for the service inspection.
        /// </summary>
        /// <param name="keys">The first element is the primary key of the instance.</param>
        /// <returns>A Result value</returns>
        public Result SwapRule_Attachments( params object[] keys )
        {
            Result result = Result.Success;
            result = FillTab( VContext.SourceID, (string)keys[0], PagePath + "/WaterHydrant/WHYUpdateServiceInsp_Attach.ascx" );
            return result;
        }

        /// <summary>
        /// Swaps the comments layer for the service inspection.
        /// </summary>
        /// <param name="keys">The first element is the primary key of the instance.</param>
        /// <returns>A Result value</returns>
        public Result SwapRule_Comments( params object[] keys )
        {
            Result result = Result.Success;
            result = FillTab( VContext.SourceID, (string)keys[0], PagePath + "/WaterHydrant/WHYUpdateServiceInsp_Comments.ascx" );
            return result;
        }

        /// <summary>
        /// Swaps the usage layer for the service inspection and refreshes the resource usage grid.
        /// </summary>
        /// <param name="keys">The first element is the primary key of the instance.</param>
        /// <returns>A Result value</returns>
        public Result SwapRule_Usage( params object[] keys )
        {
            Result result = Result.Success;
            result = FillTab( VContext.SourceID, (string)keys[0], PagePath + "/WaterHydrant/WHYUpdateServiceInsp_Usage.ascx" );

            //Only load the usage grid if the FillTab succeeded.
            if (result.IsSuccess)
            {
                result += RefreshResourceUsageGrid();
            }
            return result;
        }

        /// <summary>
        /// Swaps the schedule layer for the service inspection.
        /// </summary>
        /// <param name="keys">The first element is the primary key of the instance.</param>
        /// <returns>A Result value</returns>
        public Result SwapRule_Schedules( params object[] keys )
        {
            Result result = Result.Success;
            result = FillTab( VContext.SourceID, (string)keys[0], PagePath + "/WaterHydrant/WHYUpdateServiceInsp_Schedules.ascx" );
            return result;
        }
	}
}
