/*
 * XAML markup extension that yields a localized string by number. The resource table is named by
 * OverrideResourceName, or else by the ResourceName attached property on the target or its nearest
 * ancestor that sets it. The text is read from that table and falls back to DefaultValue.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using SpelUtilities;

namespace Valnovex.Spel.WPF.Utilities
{
	[MarkupExtensionReturnType(typeof(string))]
	public class Localizer : MarkupExtension
	{
		public static readonly DependencyProperty ResourceNameProperty =
			DependencyProperty.RegisterAttached("ResourceName", typeof(string), typeof(Localizer), new PropertyMetadata(string.Empty));

		public static string GetResourceName(DependencyObject obj)
		{
			return (string)obj.GetValue(ResourceNameProperty);
		}

		public static void SetResourceName(DependencyObject obj, string value)
		{
			obj.SetValue(ResourceNameProperty, value);
		}

		public int ResourceNumber { get; set; }
		public string OverrideResourceName { get; set; }
		public string DefaultValue { get; set; }
		
		public Localizer()
		{
		}

		public Localizer(int resourceNumber)
		{
			this.ResourceNumber = resourceNumber;
		}

		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			// With ResourceNumber left at 0, nothing is looked up and null is returned.
			if (this.ResourceNumber == 0)
			{
				return null;
			}

			if (!string.IsNullOrEmpty(this.OverrideResourceName))
			{
				return GetResource(this.OverrideResourceName, this.ResourceNumber, this.DefaultValue);
			}

			if (serviceProvider != null)
			{
				var target = (IProvideValueTarget)serviceProvider.GetService(typeof(IProvideValueTarget));
				if (target != null)
				{
					var targetObject = target.TargetObject as DependencyObject;
					var targetProperty = target.TargetProperty;

					// Walks from the target element upward one parent at a time, and the first
					// non-empty ResourceName wins. A name set on a window therefore applies to
					// every descendant that sets none of its own.
					while (targetObject != null)
					{
						var resourceName = GetResourceName(targetObject);
						if (!string.IsNullOrEmpty(resourceName))
						{
							return GetResource(resourceName, this.ResourceNumber, this.DefaultValue);
						}

						targetObject = targetObject.TryFindParent<DependencyObject>();
					}
				}
			}

			// Reached when there is no service provider, no target, or no ResourceName on any
			// ancestor.
			return this.DefaultValue;
		}

		public static string GetResource(string resourceName, int resourceNumber, string defaultValue)
		{
			if (string.IsNullOrEmpty(resourceName))
				throw new ArgumentException("resourceName is null or empty.", "resourceName");

			// A missing table throws, whereas a missing string falls back to defaultValue or an
			// empty string.
			var resource = Resource.GetResource(resourceName);
			if (resource == null)
			{
				throw new ArgumentException(string.Format("Resource {0} not found", resourceName));
			}

			string localizedString = resource.GetString(resourceNumber);
			if (!string.IsNullOrEmpty(localizedString))
			{
				// Turns the ampersand mnemonic marker into the WPF underscore form, so "&Apply"
				// becomes "_Apply".
				localizedString = localizedString.Replace("&", "_");
			}
			else
			{
				localizedString = !string.IsNullOrEmpty(defaultValue) ? defaultValue : string.Empty;
			}

			resource.Dispose();

			return localizedString;
		}
	}
}
