/// <summary>
/// Stand-in for the engine that runs the keyed method bodies kept in the embedded resource. The
/// engine is not part of this source and is not rebuilt: this class holds nothing.
/// </summary>
internal sealed class bj
{
}
