namespace Be.Windows.Forms
{
	/// <summary>
	/// Enumerates casing of hex characters.
	/// </summary>
	public enum HexCasing
	{
		/// <summary>
		/// Upper casing (e.g. ABCDEF).
		/// </summary>
		Upper,
		/// <summary>
		/// Lower casing (e.g. abcdef).
		/// </summary>
		Lower,
	}
}
