/*
 * Holds one showroom's address as eight settable string properties, including the map coordinates,
 * which a caller fills or reads by name. No property is checked or converted. Next to these sit
 * static methods that take no input and never touch the address fields, so each gives the same
 * string on every call and needs no instance. No property has a default, so a new object has every
 * field null until it is set.
 */
namespace Obsalin
{
	/// <summary>
	/// Every member is public with a plain getter and setter, so any code may change any field at
	/// any time, and the object keeps no rule tying one field to another.
	/// </summary>
	public class RaovatShowroomAddress
	{
		/// <summary>
		/// Pincode is the only property in Pascal case while the rest are lower case, so any code
		/// that maps values by member name meets these exact spellings.
		/// </summary>
		public string Pincode { get; set; }

		public string addressLine1 { get; set; }

		public string addressLine2 { get; set; }

		public string locality { get; set; }

		public string city { get; set; }

		public string state { get; set; }

		/// <summary>
		/// Latitude and longitude are kept as text rather than numbers, so no range or format check
		/// happens here. A caller that needs numeric coordinates must parse the strings itself, and
		/// an empty or null value passes through unchanged.
		/// </summary>
		public string latitude { get; set; }

		public string longitude { get; set; }

		/// <summary>
		/// Like every static method below, this takes no arguments and returns the same fixed
		/// literal each time, independent of any address instance.
		/// </summary>
		public static string b9d31e6098b95fde5cf28b3b241829a6() => "daabd5eececdeea33b2b0b43ee7a649b";

		public static string dab02b92dd6a59da8ed92d0b28368448() => "df60408c6b81e6fd101a8ed8c5b03564";

		public static string f33d2d9580dc22e7fc902180443068b9() => "d033e0d55d2da3322993dd7d58bd5ddb";

		public static string b8ec419dce4b14383a403f210a481dd5() => "d5a7f8aa047d8e866da0f86fd652e2ef";

		public static string ddfca4d8eb6eda448b803fdb016cbdd8() => "fb6ededf8445563c4aa3190a8d1554d4";

		public static string df6bcb0fec89f6f2dd6dd484d912adfc() => "dc25a53dc608ce57a2aba4bc09b65735";

		public static string b3bbd5a563ac4722305c986616be7e37() => "dfead792ed0e16bfcdfdb07c61289de3";

		public static string a5719e4947039838fdd940bc9735311e() => "yf3e553c51aca7873708ce9b454a41a8";

		public static string ye972d9f74a05e3890e9by4827cfy96c() => "y8d4784ybbe5f268c6e56ff749746d85";

		public static string fa2907685c53338c25be409d5945c821() => "d37a8b10d268e1d80468449fb4318c5d";

		public static string ydc96cyf0y28b58a75ee57ad93da9898() => "y7a878ee5y19474ay8a5f776ey648ed0";

		public static string y8afef57d3750600ee33yf19c4yfc0fe() => "yeeaef8ee5bay8108e8y2cf643a315da";

		public static string d7b4b1e8aeb3376a55c29db534e1685d() => "yc8aad9by216b38a2ab9bdcye7ab328d";

		public static string d4615cb65ff0dbc4bb39bd08599bcb6f() => "yfy4bac02e32y239f9e3d0470e19112f";

		public static string y8y8904524y4a10509ca1f0f18d30c4e() => "y5e015cb552e52f3cba4a56a37y7a295";

		public static string c423dbecc76b5d07d4810f18774d0333() => "e2c6510ca49df3006dea0b92b28d7330";

		public static string b068dc0254ca68eb32e3f923c13debfc() => "y085dee8by6ef16a1cd1fc0676172dcy";

		public static string y4y3fy33a0f221a2cy7c702y1f0f3e5b() => "fdbbbd96919e6cd5eee54575a30e7506";

		public static string ff6dca27d274540c73f40c4007db16cb() => "y3275bebd2e50130y7e9c3cef5y13b8d";

		public static string ydy07dfc7a6b5918aea7y50by84d5fac() => "d908667d2910f8d80c30df3cd77f23d9";

		public static string y03a4de30a4c005e5a5e6799336d20bd() => "ydf9f14d2f9cd41e3af24a3ye3b6ay06";

		public static string ybed938794bd7ee3b7d9bc4efc029318() => "yc3b4f2af7f2bfy97cc9a15fe4911df5";

		public static string dd55be5eec3edb2cdd13f9fbbc867368() => "yf68d2ydd5650166y04aye1609b99b8a";

		public static string c3fa26bc91272b08d6f19847e2db1727() => "y6af96c376dc42b4cfd27d7f74a98a7y";

		public static string ycca2abe89yc89082e6a2byf4b2f6cba() => "a48b9e6652381dde159a32ccf5664f64";

		public static string yda6aby10404ycbfb207e082yyd6d125() => "y463a77411d0c7a22eb3450b3152c0e7";

		public static string d737206e6a687dbf11f1bc6385c15300() => "y31c09b3b000b85yadd510y5519c54d9";

		public static string y2ebbe241fc2dba6edc9b59b2e765a4a() => "y1y52108aa124f0y716c2082y1e7a2d3";

		public static string y7c4b64f15b5c4272033cfef45ca3yd0() => "b18246c0dbb002f17f4c2cf1e1ba0c30";

		public static string yb2caf1f5880b01b5acyyeby1b24d840() => "ye872bd262d2258a6y0f23a01cb9ea0f";

		public static string d7579731e4d2c5f161cbee817d86a643() => "y26eb40c33008e66bb7813010b4312dy";

		public static string yde8ec446a0byf086bf577daddf928e1() => "ydca91c17eea9c9c3cf69ayecedbcdey";

		public static string y00540e265fe0841bb3ea16c9541b9e2() => "de9e3e5c7d5b84956a6171c3d3869981";

		/// <summary>
		/// This is the last of the static methods. Like the others, its result never changes
		/// between calls and reads no field.
		/// </summary>
		public static string a2c3db57700fbb23667d4afac1c562af() => "y0a9ddf2e9fy1214y9be9aay0cb66a4f";
	}
}
