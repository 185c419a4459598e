/*
 * Holds a platform KeySizes range and reports its minimum, maximum and step sizes as read-only
 * values.
 */
using System.Security.Cryptography;

namespace Crestron.SimplSharp.Cryptography
{
	public sealed class KeySizes
	{
		internal System.Security.Cryptography.KeySizes _KeySizes;

		public int MaxSize
		{
			get
			{
				return this._KeySizes.MaxSize;
			}
		}

		public int MinSize
		{
			get
			{
				return this._KeySizes.MinSize;
			}
		}
		
		public int SkipSize
		{
			get
			{
				return this._KeySizes.SkipSize;
			}
		}

		public KeySizes(int minSize, int maxSize, int skipSize)
		{
			// Argument checks are left to the platform constructor; this wrapper adds none, and
			// the range cannot change after construction.
			this._KeySizes = new System.Security.Cryptography.KeySizes(minSize, maxSize, skipSize);
		}

		/// <summary>
		/// Wraps an existing platform range exactly as given.
		/// </summary>
		internal KeySizes(System.Security.Cryptography.KeySizes keySizes)
		{
			this._KeySizes = keySizes;
		}

	}
}
