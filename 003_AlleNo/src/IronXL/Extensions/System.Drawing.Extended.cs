namespace IronXL.Extensions
{
}
