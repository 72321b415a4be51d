namespace AlleNo.Extensions
{
	internal partial struct CellParser
	{
	}
}
