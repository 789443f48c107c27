using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Frm.Properties;

namespace JALRERO.Frm.Utils
{
    /// <summary>
    /// Creation filter that places a delete button in the header of the delete column.
    /// </summary>
    public class CustomCreationFilter2 : IUIElementCreationFilter
    {
        /// <summary>
        /// Represents the method that will handle the click event of the header button.
        /// </summary>
        public delegate void RefreshButtonClickEventHandler(object sender, UIElementEventArgs e);

        /// <summary>
        /// Event that is fired when the header button in the grid is clicked.
        /// </summary>
        public event RefreshButtonClickEventHandler RefreshButtonClick;

        #region CustomCreationFilter Members

        /// <summary>
        /// During element creation, check if the parent element is a column header
        /// of the delete column, and then add the button element to the parent.
        /// </summary>
        /// <param name="parent">The parent UIElement</param>
        /// <returns>Whether to stop the creation of subsequent elements in the list</returns>
        public bool BeforeCreateChildElements(UIElement parent)
        {
            if (parent is HeaderUIElement)
            {
                UltraGridColumn column = (UltraGridColumn)parent.GetContext(typeof(UltraGridColumn));
                //Check to see if there is a context column;
                //otherwise the column will be null and will cause a null reference
                if (column != null)
                {
                    if (column.Key == Infragistics.Lrvivet.BambooAccounting.Common.Constants.COL_XOA)
                    {
                        //create the button UIElement
                        ImageAndTextButtonUIElement refreshButton = (ImageAndTextButtonUIElement)parent.GetDescendant(typeof(ImageAndTextButtonUIElement));
                        if (refreshButton == null)
                        {
                            refreshButton = new ImageAndTextButtonUIElement(parent);

                            //attach event
                            refreshButton.ElementClick += new UIElementEventHandler(OnRefreshButtonClick);
                        }

                        refreshButton.Rect = parent.Rect;
                        refreshButton.Text = "Xóa";
                        refreshButton.Image = JALRERO.Frm.Properties.Resources.xoaDong;
                        refreshButton.Appearance = new Infragistics.Win.Appearance();
                        refreshButton.Appearance.TextHAlign = HAlign.Center;
                        refreshButton.Appearance.TextVAlign = VAlign.Middle;
                        refreshButton.Appearance.ImageVAlign = VAlign.Middle;

                        parent.ChildElements.Add(refreshButton);
                        return true;
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Nothing needs to be done after creating child elements.
        /// </summary>
        /// <param name="parent">The parent UIElement</param>
        public void AfterCreateChildElements(UIElement parent)
        {
            
        }
        #endregion

        /// <summary>
        /// Raise the RefreshButtonClick event.
        /// </summary>
        /// <param name="sender">An object containing a reference to the sender of the event</param>
        /// <param name="e">A UIEventArgs object</param>
        private void OnRefreshButtonClick(object sender, UIElementEventArgs e)
        {
            if (RefreshButtonClick != null)
                RefreshButtonClick(sender, e);
        }
    }
}
