/*
 * Holds an access token together with its type and expires_in value.
 */
namespace Projektmanagement
{
    public class Token
    {
        public string type { get; set; }
        public int expires_in { get; set; }
        public string access_token { get; set; }
    }
}
