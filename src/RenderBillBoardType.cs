/// <summary>
/// Enum of three billboard render types: Normal, Horizontal and Vertical.
/// </summary>
public enum RenderBillBoardType
{
   Normal,
   Horizontal,
   Vertical
}
