/*
 * Sets the water observation-severity moniker for the inherited severity info applet.
 */
namespace Welririx.AssetManagement.Water   
{
	using Welririx.Core;
	public class WPServiceInspTypeObsSevInfoApplet:AssetServiceInspTypeObsSevInfoApplet
	{
		#region OVERRIDES	

		protected override string m_MON_SERVINSPTYPEOBSEV
		{
            get { return "Welririx.AssetManagement.Water.WPServiceInspectionTypeObSeverity"; }
		}

		
		protected override Result SetDefaultValues()
		{
			Result LReturn = base.SetDefaultValues();

			// Registers only the collection form, WPServiceInspectionTypeObSeverityCollection,
			// under the key ObsSeverity. The single severity moniker is not added.
			CompList.Add(this.m_MON_SERVINSPTYPEOBSEV + "Collection","ObsSeverity");

			return LReturn;
		}
		#endregion    
  
	}
}
