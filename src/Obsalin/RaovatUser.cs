/*
 * Wraps one user record under a single data property.
 */
namespace Obsalin
{
    public class RaovatUser
    {
        public RaovatUserData data { get; set; }
    }
}
