/// <summary>
/// An enum with no named values, so only its default, zero, exists.
/// </summary>
public enum BikeState
{
}
