// Stand-in for the Welririx platform's property applets (Welririx.Property): the address entry that an AddressControl
// carries (AddressFullApplet) and the address viewer (AddressViewerApplet). Addresses are PROPERTY.Address rows.
using System.Linq;
using System.Web.UI;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web;

namespace Welririx.Property
{
    /// <summary>The address typed into an AddressControl of its parent's view: GetExistingAddress finds the stored address
    /// it names as the control does (AddressControl.KeyOf, adding none), PrimaryKey is that address's key (1 where none is found).</summary>
    public class AddressFullApplet : VisualApplet
    {
        internal string ControlId;
        /// <summary>The address text last read from the control.</summary>
        internal string Text = "";

        public int PrimaryKey { get; private set; }
        public int TotalLengthAddress { get { return Text.Length; } }

        /// <summary>The address entry of the AddressControl <paramref name="control"/> of <paramref name="parent"/>'s view.</summary>
        internal static AddressFullApplet For(VisualApplet parent, Control control)
        {
            AddressFullApplet entry = parent.Contained.OfType<AddressFullApplet>().FirstOrDefault(a => a.ControlId == control.ID);
            if (entry == null)
            {
                entry = new AddressFullApplet { ControlId = control.ID, Parent = parent };
                parent.Contained.Add(entry);
            }
            return entry;
        }

        public Result GetExistingAddress()
        {
            EditBoxText();
            PrimaryKey = Text.Length == 0 ? 1 : AddressControl.KeyOf(Text, false);
            return Result.Success;
        }

        /// <summary>Empties the address control (the view's Clear).</summary>
        public Result ClearAddress()
        {
            AddressControl c = Parent.FindControl(ControlId) as AddressControl;
            if (c != null) c.Text = "";
            Text = "";
            PrimaryKey = 1;
            return Result.Success;
        }

        private void EditBoxText()
        {
            AddressControl c = Parent.FindControl(ControlId) as AddressControl;
            if (c != null) Text = c.Text.Trim();
        }
    }

    /// <summary>Shows an address; Close goes back to the caller with the address's key.</summary>
    public class AddressViewerApplet : VisualApplet
    {
        public Result InitView(int addressKey)
        {
            IAddress address = (IAddress)NewComponent("Welririx.Property.Address");
            address.AddressKey = addressKey;
            Result r = address.LoadByKey();
            CompList.Add(address, "Address");
            return r + SetViewPage("~/Property/AddressViewer.aspx");
        }

        public Result OnClickClose()
        {
            IAddress address = (IAddress)CompList.GetByID("Address");
            return CloseView(true, address.AddressKey);
        }
    }
}
