/// <summary>
/// Kinds of water movement a setting can select: directional, island, flowmap or still.
/// </summary>
public enum WaterMovementType
{
    directional,
    island,
    flowmap,
    still
}
