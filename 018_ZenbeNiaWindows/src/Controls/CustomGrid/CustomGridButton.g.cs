namespace ZenbeNia.Windows.Controls.CustomGrid {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.TextFormatting;
    using System.Windows.Shapes;
    using System.Windows.Shell;
    
    
    /// <summary>
    /// CustomGridButton
    /// </summary>
    public partial class CustomGridButton : System.Windows.Controls.Button, System.Windows.Markup.IComponentConnector {
        
        
        #line 10 ".\..\..\..\..\Controls\CustomGrid\CustomGridButton.xaml"
        internal ZenbeNia.Windows.Controls.CustomGrid.CustomGridButton GridButton;
        
        #line default
        #line hidden
        
        
        #line 13 ".\..\..\..\..\Controls\CustomGrid\CustomGridButton.xaml"
        internal System.Windows.Shapes.Rectangle BackgroundRect;
        
        #line default
        #line hidden
        
        
        #line 16 ".\..\..\..\..\Controls\CustomGrid\CustomGridButton.xaml"
        internal System.Windows.Controls.Grid BackgroundEffectContainer;
        
        #line default
        #line hidden
        
        
        #line 17 ".\..\..\..\..\Controls\CustomGrid\CustomGridButton.xaml"
        internal System.Windows.Controls.Border mask;
        
        #line default
        #line hidden
        
        
        #line 18 ".\..\..\..\..\Controls\CustomGrid\CustomGridButton.xaml"
        internal ZenbeNia.Windows.Controls.CachedImage ProductImage;
        
        #line default
        #line hidden
        
        
        #line 19 ".\..\..\..\..\Controls\CustomGrid\CustomGridButton.xaml"
        internal System.Windows.Controls.TextBlock LabelText;
        
        #line default
        #line hidden
        
        
        #line 21 ".\..\..\..\..\Controls\CustomGrid\CustomGridButton.xaml"
        internal ZenbeNia.Windows.Controls.CustomGrid.ProductCounter ProductCounterControl;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.2.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/ZenbeNia.Windows;component/controls/customgrid/customgridbutton.xaml" +
                    "", System.UriKind.Relative);
            
            #line 1 ".\..\..\..\..\Controls\CustomGrid\CustomGridButton.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.2.0")]
        internal System.Delegate _CreateDelegate(System.Type delegateType, string handler) {
            return System.Delegate.CreateDelegate(delegateType, this, handler);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.2.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.GridButton = ((ZenbeNia.Windows.Controls.CustomGrid.CustomGridButton)(target));
            return;
            case 2:
            this.BackgroundRect = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 3:
            this.BackgroundEffectContainer = ((System.Windows.Controls.Grid)(target));
            return;
            case 4:
            this.mask = ((System.Windows.Controls.Border)(target));
            return;
            case 5:
            this.ProductImage = ((ZenbeNia.Windows.Controls.CachedImage)(target));
            return;
            case 6:
            this.LabelText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 7:
            this.ProductCounterControl = ((ZenbeNia.Windows.Controls.CustomGrid.ProductCounter)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
