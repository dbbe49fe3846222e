/*
 * The operating case window's mappings: the add/edit case view model is shown by CaseManageView.
 */
namespace SpelOperatingCase.PresentationLayer.WindowViewModelMapping
{
    using System;
    using System.Collections.Generic;
    using SpelOperatingCase.PresentationLayer.ViewModels;
    using SpelOperatingCase.PresentationLayer.Views;

    public class WindowViewModelMappings : IWindowViewModelMappings
    {
        private readonly Dictionary<Type, Type> _mappings = new Dictionary<Type, Type>
        {
            { typeof(CaseManageViewModel), typeof(CaseManageView) }
        };

        public Type GetWindowTypeFromViewModelType(Type viewModelType)
        {
            return _mappings[viewModelType];
        }
    }
}
