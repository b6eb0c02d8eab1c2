/*
 * Builds the buttons while child controls are created, so they exist before postback events are
 * raised. All their Command events go through one handler keyed on the command name.
 */
using System.Web.UI.WebControls;
using AlravanMVP.Admin;

namespace AlravanMVP.CLibrary
{
    // The Add, Edit, Delete, Save and Cancel buttons; a click calls the content page's IButtonEvents method.
    public class ToolBar : CompositeControl
    {
        protected override void CreateChildControls()
        {
            foreach (string strName in new string[] { "Add", "Edit", "Delete", "Save", "Cancel" })
            {
                Button objButton = new Button();
                // The IDs btnAdd, btnEdit and so on sit inside the toolbar's naming container, and
                // a posted field must carry that full name to reach the handler.
                objButton.ID = "btn" + strName;
                objButton.Text = strName;
                objButton.CommandName = strName;
                objButton.Command += Button_Command;
                Controls.Add(objButton);
            }
        }

        void Button_Command(object sender, CommandEventArgs e)
        {
            // The host page has to implement IButtonEvents, or this cast throws on the first
            // click. A command name outside the five cases does nothing.
            IButtonEvents objPage = (IButtonEvents)Page;
            switch (e.CommandName)
            {
                case "Add": objPage.AddButtonClicked(); break;
                case "Edit": objPage.EditButtonClicked(); break;
                case "Delete": objPage.DeleteButtonClicked(); break;
                case "Save": objPage.SaveButtonClicked(); break;
                case "Cancel": objPage.CancelButtonClicked(); break;
            }
        }
    }
}
