/*
 * Two static helpers: Property registers a dependency property named by the given string with
 * every "Property" removed, and GoToState switches visual state without transitions and returns
 * the state name.
 */
using System.Windows;

namespace FactoryControl
{
	public class ElementBase
	{
		public static DependencyProperty Property<thisType, propertyType>(string name, propertyType defaultValue)
		{
			return DependencyProperty.Register(name.Replace("Property", ""), typeof(propertyType), typeof(thisType), new PropertyMetadata(defaultValue));
		}
		public static string GoToState(FrameworkElement element, string state)
		{
			VisualStateManager.GoToState(element, state, false);
			return state;
		}
	}
}
