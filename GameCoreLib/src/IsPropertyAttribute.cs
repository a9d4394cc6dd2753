using System;

/// <summary>
/// Marks a UI field that shows one of the window's values (a label, a progress bar).
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class IsPropertyAttribute : Attribute
{
}
