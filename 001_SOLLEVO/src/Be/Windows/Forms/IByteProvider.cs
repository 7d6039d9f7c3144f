using System;

namespace Be.Windows.Forms
{

	/// <summary>
	/// Provides bytes to be shown in the hex box.
	/// </summary>
	public interface IByteProvider
	{
		/// <summary>
		/// Reads a byte at the specified index.
		/// </summary>
		/// <param name="index">The index to read from.</param>
		/// <returns>The byte.</returns>
		byte ReadByte(long index);
		/// <summary>
		/// Writes a byte at the specified index.
		/// </summary>
		/// <param name="index">The index to write to.</param>
		/// <param name="value">The byte to write.</param>
		void WriteByte(long index, byte value);
		/// <summary>
		/// Inserts the bytes at index, which moves the later bytes and makes the data longer.
		/// </summary>
		void InsertBytes(long index, byte[] bs);
		/// <summary>
		/// Removes length bytes starting at index, which makes the data shorter.
		/// </summary>
		void DeleteBytes(long index, long length);

		/// <summary>
		/// Gets the length of the bytes in the byte provider.
		/// </summary>
		long Length { get; }
		/// <summary>
		/// Raises the LengthChanged event.
		/// </summary>
		event EventHandler LengthChanged;

		/// <summary>
		/// Reports whether there are changes that ApplyChanges has not yet committed.
		/// </summary>
		bool HasChanges();
		void ApplyChanges();

		/// <summary>
		/// Raises the Changed event
		/// </summary>
		event EventHandler Changed;



		/// <summary>
		/// These methods report which of the editing operations the provider supports; callers
		/// should check them before calling the write, insert or delete methods.
		/// </summary>
		bool SupportsWriteByte();
		bool SupportsInsertBytes();
		bool SupportsDeleteBytes();
		

	}
}
