/*
 * Data item for one navigation entry: a header, a tooltip, an icon name, arbitrary content and a
 * Telerik fluid-content display state. Each property reads its private backing field and sets it
 * through the SetProperty method inherited from clsBaseViewModel. Bindings to these properties
 * therefore go through that base class's change handling.
 */
using Telerik.Windows.Controls;
using Projektmanagement.ViewModels;

namespace Projektmanagement
{
    public class clsNavigationViewItems : clsBaseViewModel
    {
        #region Public Properties
        public string Header
        {
            get
            {
                return this.header;
            }
            set
            {
                this.SetProperty(ref this.header, value);
            }
        }

        public string Tooltip
        {
            get
            {
                return this.tooltip;
            }
            set
            {
                this.SetProperty(ref this.tooltip, value);
            }
        }

        public string IconName
        {
            get
            {
                return this.iconName;
            }
            set
            {
                this.SetProperty(ref this.iconName, value);
            }
        }

        /// <summary>
        /// The content is typed as object, so any view or view model can be held here. How it is
        /// displayed depends on the template that binds to it.
        /// </summary>
        public object Content
        {
            get
            {
                return this.content;
            }
            set
            {
                this.SetProperty(ref this.content, value);
            }
        }

        /// <summary>
        /// Holds the FluidContentControlState value for this item. The value is stored and passed
        /// on unchanged.
        /// </summary>
        public FluidContentControlState State
        {
            get
            {
                return this.state;
            }
            set
            {
                this.SetProperty(ref this.state, value);
            }
        }
        #endregion

        #region Private Fields
        private string header;
        private string tooltip;
        private string iconName;
        private object content;
        private FluidContentControlState state;
        #endregion
    }
}
