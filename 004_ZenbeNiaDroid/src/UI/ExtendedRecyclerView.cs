/*
 * A recycler view that installs EEF as its edge effect factory on every constructor path. Each
 * overscroll edge effect it creates is tinted with the theme color.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.BottomSheet;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.View;
using static Android.Views.ViewGroup;
using RView = AndroidX.RecyclerView.Widget.RecyclerView;

namespace ZenbeNia.Droid.UI
{
	[Register("zenbenia.controls.RecyclerView")]
	public class ExtendedRecyclerView : RView
	{
        public ExtendedRecyclerView(Context context) : base(context)
        {
            Setup();
        }

        public ExtendedRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Setup();
        }

        public ExtendedRecyclerView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Setup();
        }

        protected ExtendedRecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Setup();
        }

        void Setup()
        {
            SetEdgeEffectFactory(new EEF());
        }

        /// <summary>
        /// direction tells which edge an effect belongs to; every edge gets the same color.
        /// </summary>
        class EEF : EdgeEffectFactory
        {
            protected override EdgeEffect CreateEdgeEffect(RView view, int direction)
            {
                // The base factory builds the default effect and only its color is changed. The
                // theme color is read each time an effect is created.
                var edgeEffect = base.CreateEdgeEffect(view, direction);
                edgeEffect.SetColor(UiExtensions.GetThemeColor());
                return edgeEffect;
            }
        }
    }
}
