/*
 * Chooses the header template for grouped schedule view items. A custom template is used only when
 * the group key is a resource and the view is horizontally oriented. Then clsProjekt keys get
 * VerticalProjektResourceTemplate and clsProjektleiter keys get
 * VerticalProjektleiterResourceTemplate, provided that template is set. Every other case,
 * including a template left null, goes to the base selector.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GanttView;
using Telerik.Windows.Controls.ScheduleView;

namespace Projektmanagement.Klassen
    {
    public class clsOrientedGroupHeaderContentTemplateSelector : ScheduleViewDataTemplateSelector
    {
        public DataTemplate HorizontalTemplate { get; set; }
        public DataTemplate VerticalTemplate { get; set; }
        public DataTemplate HorizontalResourceTemplate { get; set; }
        public DataTemplate VerticalProjektResourceTemplate { get; set; }
        public DataTemplate VerticalProjektleiterResourceTemplate { get; set; }
        public override DataTemplate SelectTemplate(object item, DependencyObject container, ViewDefinitionBase activeViewDefinition)
        {

            CollectionViewGroup cg = item as CollectionViewGroup;


            // The group's Name holds the grouping key; only keys that are resources are
            // considered.
            if (cg != null && cg.Name is IResource)
            {
                if (activeViewDefinition.GetOrientation() == Orientation.Horizontal)
                {
                    // This is an exact type comparison, so subclasses of clsProjekt or
                    // clsProjektleiter fall through to the base selector.
                    if (cg.Name.GetType() == typeof(clsProjekt))
                    {
                        if (VerticalProjektResourceTemplate != null)
                        {
                            return this.VerticalProjektResourceTemplate;
                        }
                    }
                    else if (cg.Name.GetType() == typeof(clsProjektleiter))
                    {
                        if (VerticalProjektleiterResourceTemplate != null)
                        {
                            return this.VerticalProjektleiterResourceTemplate;
                        }
                    }
                }
            }
            return base.SelectTemplate(item, container, activeViewDefinition);
        }
    }
}
