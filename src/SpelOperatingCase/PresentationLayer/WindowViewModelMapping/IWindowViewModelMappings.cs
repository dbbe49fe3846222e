/*
 * Which window shows which view model, for the dialog service.
 */
namespace SpelOperatingCase.PresentationLayer.WindowViewModelMapping
{
    using System;

    public interface IWindowViewModelMappings
    {
        Type GetWindowTypeFromViewModelType(Type viewModelType);
    }
}
