/*
 * Windows Forms base form implementing IFxContainer, with only a default constructor.
 */
using LORSANIA.Data.SessionManagement;
using NHibernate;
using System.Windows.Forms;

namespace LORSANIA.Data.WinForm
{
    public class FormContainerBase : Form, IFxContainer
    {
        public FormContainerBase(): base()
        {
        }
    }
}
