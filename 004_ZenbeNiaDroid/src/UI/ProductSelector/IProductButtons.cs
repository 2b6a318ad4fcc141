/*
 * Contract exposing the product buttons and an event that passes along the clicked button.
 */
using System;
using System.Collections.Generic;
using Android.Content;

namespace ZenbeNia.Droid.UI.ProductSelector
{
    interface IProductButtons
    {
        IEnumerable<ProductButton> Buttons { get; }
        event Action<ProductButton> ButtonClicked;
    }
}
