/*
 * Product listing settings: default category, a flags field of product settings, default and
 * enabled views, and slider bounds.
 */
using System.Collections.Generic;

namespace ZenbeNia.Public.Model.Ecommerce
{
    public class ProductConfig
    {
        public int? DefaultCategoryId { get; set; }
        public EcommerceProductSettings Settings { get; set; }
        public ProductViews DefaultView { get; set; } = ProductViews.Grid;
        public ProductViews EnabledViews { get; set; } = ProductViews.Grid | ProductViews.List;

        public bool HasSetting(EcommerceProductSettings setting)
        {
            return Settings.HasFlag(setting);
        }

        #region Slider
        /// <summary>
        /// The slider defaults run from 100 to 2000 in steps of 100, giving 20 positions.
        /// </summary>
        public int KgMin { get; set; } = 100;
        public int KgMax { get; set; } = 2000;
        public int KgStep { get; set; } = 100;
        #endregion Slider
    }
}
