using UnityEngine;

/// <summary>
/// Marks an enum field as a set of flags, shown in the inspector as a multi-choice field.
/// </summary>
public class EnumFlagAttribute : PropertyAttribute
{
}
