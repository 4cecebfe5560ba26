/*
 * Searches hydrant observation severities, limited to the parent inspection type. When an
 * observation code is set, results are also filtered by that code.
 */
using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.AssetManagement.Water
{
	public class WHYServiceObsSeveritySearchApplet : Welririx.AssetManagement.AssetObsSeveritySearchApplet
	{
		#region Declarations
        //Define Variables
        protected override string m_MONIKER
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionTypeObSeverity";
            }
        }

        protected override string m_BIND
        {
            get
            {
                return "WHYServiceInspectionTypeObSeverity";
            }
        }
		#endregion

		/// <summary>
		/// The inspection-type filter is always added, reached through the severity's observation
		/// definition. The code filter is added only when m_ObsCode has non-space text. For
		/// example, "  " trims to empty and is skipped, so only the type filter applies.
		/// </summary>
		public override Result PerformSearch()
		{
			Result result = Result.Success;
                        		
			DBOperativeCollection cWhereOps = new DBOperativeCollection();

            cWhereOps.Add(new IDOperativeByCommonID(
                        "AssetManagement.Water", 
                        "WHYServiceInspectionTypeObSeverity.ObservationDefinitionKey.InspectionType.InspectionType", 
                        m_ParentKey));

			if(m_ObsCode != null && m_ObsCode.Trim() != "")
			{
				cWhereOps.Add(new IDOperativeByCommonID(
                            "AssetManagement.Water", 
                            "WHYServiceInspectionTypeObSeverity.ObservationDefinitionKey.ObservationCode", 
                            m_ObsCode)); 
			}

			result += base.PerformSearchAddingWhereOps(cWhereOps);
			
			return result;
		}
	}
}
