/// <summary>
/// Adds nothing to Drag: the object follows the pointer while it is dragged.
/// </summary>
public class DragHandle : Drag
{
}
