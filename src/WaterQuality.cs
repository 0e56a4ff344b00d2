/// <summary>
/// Enum of water quality levels, where a higher number means a higher quality.
/// </summary>
public enum WaterQuality
{
    High = 2,
    Medium = 1,
    Low = 0
}
