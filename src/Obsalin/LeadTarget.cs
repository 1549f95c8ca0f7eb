/*
 * An ad found on a search page, with the user id behind it.
 */
namespace Obsalin
{
	public class LeadTarget
	{
		public string Url { get; set; }
		public string UserId { get; set; }
	}
}
