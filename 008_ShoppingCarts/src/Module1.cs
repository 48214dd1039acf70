/// <summary>
/// Empty internal class that declares no fields, methods or other members.
/// </summary>
internal class Module1
{
}
