// The world plane that a screen point maps onto: XY, or XZ for a camera looking down.
public enum Camera2dAxis
{
    y,
    z,
}
