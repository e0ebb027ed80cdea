// Stand-in for Prism's RegionManager (Prism is not served): a region is a ContentControl whose
// content is the view registered under its name.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prism.Regions
{
    /// <summary>
    /// The RegionName attached property and the view registry of the regions.
    /// </summary>
    public class RegionManager : IRegionManager
    {
        private static readonly Dictionary<string, ContentControl> Regions = new Dictionary<string, ContentControl>();
        private static readonly Dictionary<string, Type> Views = new Dictionary<string, Type>();

        /// <summary>
        /// Names a ContentControl as a region.
        /// </summary>
        public static readonly DependencyProperty RegionNameProperty =
            DependencyProperty.RegisterAttached("RegionName", typeof(string), typeof(RegionManager),
                new PropertyMetadata(null, OnRegionNameChanged));

        /// <summary>
        /// Gets the region name.
        /// </summary>
        public static string GetRegionName(DependencyObject obj)
        {
            return (string)obj.GetValue(RegionNameProperty);
        }

        /// <summary>
        /// Sets the region name.
        /// </summary>
        public static void SetRegionName(DependencyObject obj, string value)
        {
            obj.SetValue(RegionNameProperty, value);
        }

        /// <summary>
        /// Shows a view of the given type in the named region, now or once the region exists.
        /// </summary>
        public IRegionManager RegisterViewWithRegion(string regionName, Type viewType)
        {
            Views[regionName] = viewType;
            Fill(regionName);
            return this;
        }

        private static void OnRegionNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ContentControl region && e.NewValue is string name)
            {
                Regions[name] = region;
                Fill(name);
            }
        }

        private static void Fill(string regionName)
        {
            if (Regions.TryGetValue(regionName, out var region) && Views.TryGetValue(regionName, out var viewType))
            {
                region.Content = Activator.CreateInstance(viewType);
            }
        }
    }
}
