/*
 * This qqyntf section's vagkro writes nothing to its qqynuj.
 */
namespace AlleNo.Extensions
{
	internal sealed class NetworkInfoSection : qqyntf
	{

		public NetworkInfoSection(qqynuj data)
			: base(data)
		{
		}

		public override void vagkro()
		{
		}
	}
}
