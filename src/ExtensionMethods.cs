//****************************************************************************
//* ExtensionMethods.cs
//****************************************************************************

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
	public static class ExtensionMethods
	{
		public static uint RotateRight(this uint x, int count)
		{
			// Count is taken mod 32. A count of 0 returns x, because C# masks a shift by 32 to 0.
			// RotateRight(1, 1) gives 0x80000000.
			count %= 32;
			return (x >> count) | (x << (32 - count));
		}

		public static uint RotateLeft(this uint x, int count)
		{
			count %= 32;
			return (x << count) | (x >> (32 - count));
		}

		public static byte GetLowest7F(this uint x)
		{
			// Keeps the low 7 bits: 0xFF gives 0x7F.
			return (byte)(x & 0x7F);
		}
	}
}
