/*
 * Describes a product button that carries context menu items and can refresh its pricing and its
 * integer-keyed decimal totals.
 */
using System.Collections.Generic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Products;

namespace ZenbeNia.Windows.Controls.ProductSelector
{
	internal interface IProductButton
	{
		ProductButtonContextMenuItem[] ContextMenuItems { get; set; }

		void UpdatePricing(IPricingManager pricingManager);
		void UpdateTotal(Dictionary<int,decimal> totals);
	}
}
