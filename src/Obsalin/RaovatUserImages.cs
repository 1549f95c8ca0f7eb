/*
 * Describes one uploaded image by its external reference, pixel height, numeric id and web
 * address, all settable and unchecked. Alongside these are static methods that each return a fixed
 * string and touch no image field.
 */
namespace Obsalin
{
	public class RaovatUserImages
	{
		public string external_id { get; set; }

		/// <summary>
		/// Height is an int and id a long, so a new object reads zero for both rather than null,
		/// while the two string fields start as null.
		/// </summary>
		public int height { get; set; }

		public long id { get; set; }

		public string url { get; set; }

		/// <summary>
		/// Each static method here takes no input and returns the same literal on every call,
		/// whatever image instance exists.
		/// </summary>
		public static string d1226e199321f13e9628dbba69c3348f() => "fd95150cfbeefe50d59c178b3629cf9a";

		public static string dedf95870ffeb7da9b6cad56e6d4e9ae() => "d04dea9c012d16fde153d95f4fb3a021";

		public static string da4641f6b62ba51d044ac0f99d5c6d2b() => "d3b4ed1dc0164a1bfeb38428e10df8f4";

		public static string d3bb84d5043a33ea830ac943130c6c81() => "d93b73b5b7bdf878df4d74e0ca586a6c";

		public static string d1eb128af5d6daed6a969a1ac67fa202() => "d09de4fe33d45dd9b5a2cd87dd451327";

		public static string d4111d145c5d649dd64d9dfa8ae44698() => "d1a867e717fdfccf36d980539fee9746";

		public static string d0d6d8f8abbdd9178d07c21d2dba619a() => "ccf7bfb270e751c1ebb0425355684224";

		public static string d7270ed8db0a82e5c529933e7d0b8a3b() => "d4239371ecd6da2dd1eff43be1a7a024";

		public static string d1376dabec4207e7473d3ac4f3393204() => "dfd286f3d30d9d8f56f243addeeacdd8";

		public static string d1db4d63bd41f2dacf87618482182ddc() => "d643b3bdda7df7ae5a883ae90d504c7e";

		public static string f4d14c1d5df273e45ef718e02a9dd069() => "dfa0b150eaedab6cfd9fa6316c6974e9";

		public static string d8f9c3b9290d351c59401fbc0a44dd1d() => "d39280dd0b861bc41fc165a312dbf86f";

		public static string dde8d9edda43d8a380f5a3544450df30() => "d42d6cbd48a0f9c88808ef4303dcfda2";

		public static string de6b959ee4ff85686585a42a1334601b() => "dd05de9d1a1d5cbca4cd4cc5ce2fa354";

		public static string d640603b4adca6c0eab4e1bad2c5dfc8() => "dcb3e49c265206aea69ef1532a46be26";

		public static string dde2a6d85e89a98e228c43cfb23d5747() => "dfd2bd33f11dddba16db12a9324daaa2";

		public static string d9011790261a0e93db076f64ac8ccd8d() => "d22c2525d49b8c2d18925efad001d401";

		/// <summary>
		/// This is the last static member. It follows the same pattern and holds no state.
		/// </summary>
		public static string da0db8d58de6c8ad9f5cbf4c79eda993() => "dcbde321d83dd3dc4d186957a438edb7";
	}
}
