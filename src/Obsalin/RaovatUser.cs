namespace Obsalin
{
    public class RaovatUser
    {
        public RaovatUser data { get; set; }
    }
}
