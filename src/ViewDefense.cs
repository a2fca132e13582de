/// <summary>
/// Defense view that adds nothing to ViewBlock.
/// </summary>
public class ViewDefense : ViewBlock
{
}
