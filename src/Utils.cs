/// <summary>
/// Two enums: axis combinations, single through all three, and the position, rotation and scale
/// transform properties.
/// </summary>
public enum Direction
{
    X,
    Y,
    Z,
    XY,
    YZ,
    XZ,
    XYZ,
}

public enum TransformProperty
{
    POSITION,
    ROTATION,
    SCALE,
}
