using System;
using System.Collections.Generic;

namespace SOLLEVO._2RCS_Cfg
{
	/// <summary>
	/// Класс обработчика сообщений по стандарту .NET
	/// </summary>
	public class ReadWriteArgs : EventArgs
	{
		byte[] _sendMsg;

		/// <summary>
		/// Свойство, получения данных из порта
		/// </summary>
		public byte[] Message
		{
			get { return _sendMsg; }
			private set { _sendMsg = value; }
		}

		/// <summary>
		/// Конструктор класса
		/// </summary>
		/// <param name="buf">Сообщение</param>
		public ReadWriteArgs(byte[] buf)
		{
			// Copies buf, so later changes to the caller's array do not alter Message. A null buf
			// throws.
			Message = new byte[buf.Length];
			buf.CopyTo(Message, 0);
		}
	}
}
