/*
 * A collected lead: one site user's name, phone, address and ad URL.
 */
namespace Obsalin
{
	public class Lead
	{
		public string Id { get; set; }
		public string Name { get; set; }
		public string Phone { get; set; }
		public string Address { get; set; }
		public string Url { get; set; }
	}
}
