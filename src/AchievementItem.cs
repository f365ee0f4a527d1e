/*
 * Declares an empty serializable class that has no fields or methods.
 */
using System;

[Serializable]
public class AchievementItem
{
}
