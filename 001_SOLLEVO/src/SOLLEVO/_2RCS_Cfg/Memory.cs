using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


namespace SOLLEVO._2RCS_Cfg
{
	/// <summary>
	/// Splits memory reads and writes into blocks of at most ProtocolRCC.LenMaxData bytes.
	/// </summary>
	class Memory
	{
		Map _map;
		/// <summary>
		/// Класс для записи в порт
		/// </summary>
		WriteClass wtp;

		/// <summary>
		/// Событие о ходе выполнения записи
		/// </summary>
		public event Action<int> progressChanged = delegate { };

		/// <summary>
		/// Конструктор класса - запись Map
		/// </summary>
		public Memory()
		{
			wtp = new WriteClass();
            
            // Every answer event from the port adds one progress step. Each Memory instance adds
            // its own handler.
            data.port.getAnswerEvent += new Action<int>(port_getAnswer);
            

			_map = Map.GetInstance();
		}

		/// <summary>
		/// Чтение памяти МК
		/// </summary>
		public void Read(TypeMemory typeMemory, Int32 addressBegin, Int32 length, Boolean access = true)
		{
			// Read and write use different command codes for the same memory type. A type not
			// listed here sends nothing.
			switch (typeMemory)
			{
				case TypeMemory.EEPROM: { readBlock((byte)Commands.ReadEEPROM, addressBegin, length, access); break; }
				case TypeMemory.FLASH: { readBlock((byte)Commands.ReadFLASH, addressBegin, length, access); break; }
				case TypeMemory.INTRAM: { readBlock((byte)Commands.ReadIntRAM, addressBegin, length, access); break; }
				case TypeMemory.RAM: { readBlock((byte)Commands.ReadRAM, addressBegin, length, access); break; }
				default: break;
			}
		}

		/// <summary>
		/// Запись в память МК
		/// </summary>
		public void Write(TypeMemory typeMemory, Int32 addressBegin, Byte[] dataToWrite, Boolean access = true)
		{
			switch (typeMemory)
			{
				case TypeMemory.EEPROM: { write((byte)Commands.WriteEEPROM, addressBegin, dataToWrite, access); break; }
				case TypeMemory.FLASH: { write((byte)Commands.WriteFLASH, addressBegin, dataToWrite, access); break; }
				case TypeMemory.INTRAM: { write((byte)Commands.WriteIntRAM, addressBegin, dataToWrite, access); break; }
				case TypeMemory.RAM: { write((byte)Commands.WriteRAM, addressBegin, dataToWrite, access); break; }
				default: break;
			}
		}

		/// <summary>
		/// Запись блоками
		/// </summary>
		/// <param name="command"></param>
		/// <param name="addressBegin"></param>
		/// <param name="dataToWrite"></param>
		/// <param name="access"></param>
		void write(Byte command, Int32 addressBegin, Byte[] dataToWrite, Boolean access = true)
		{
			Int32 lenData = dataToWrite.Length;
			Int32 countIterator = lenData / ProtocolRCC.LenMaxData;

			if ((countIterator * ProtocolRCC.LenMaxData) < lenData) countIterator++;
			else if ((countIterator * ProtocolRCC.LenMaxData) > lenData) countIterator--;

			Int32[] addressArray = new Int32[countIterator + 1];
			addressArray[0] = addressBegin;
			addressArray[addressArray.Length - 1] = addressBegin + dataToWrite.Length;

			Int32 address = addressArray[0];

			if (countIterator > 1) //пишем пакетами
			{
				for (Int32 i = 0; i < countIterator; i++)
				{
					addressArray[i] = address;
					address += ProtocolRCC.LenMaxData;
				}
			}

			Int32 l = 0;//слежение, что не выйти за пределы массива

			if (addressArray.Length == 2)
			{
				progressChanged(1);
				writeToAddress(command, addressArray[0], dataToWrite, access);
			}
			else
			{
				// The last block holds 1 to LenMaxData bytes. l is the offset into dataToWrite, so
				// each block copies its own slice.
				Int32 lenBuf = addressArray[addressArray.Length - 1] - addressArray[addressArray.Length - 2];

				for (Int32 i = 0; i < addressArray.Length - 1; i++)
				{
					if (i != addressArray.Length - 2) //не последний пакет
					{
						progressChanged(1);
						Byte[] buf = new Byte[ProtocolRCC.LenMaxData];
						for (Int32 j = 0; j < ProtocolRCC.LenMaxData; j++)
							buf[j] = dataToWrite[j + l];

						l += ProtocolRCC.LenMaxData;
						// Only the first block passes the caller's access flag. Later blocks
						// always pass false.
						writeToAddress(command, addressArray[i], buf, access && (i == 0));

						// Any code other than 100 after a block stops the remaining blocks. The
						// last block is sent without this check.
						if (data.codeError != 100) break;
					}
					else //последний пакет
					{
						progressChanged(1);
						Byte[] buf = new Byte[lenBuf];
						for (Int32 j = 0; j < lenBuf; j++)
							buf[j] = dataToWrite[j + l];

						writeToAddress(command, addressArray[i], buf, access && (i == 0));
					}
				}
			}
		}

		/// <summary>
		/// Запись в определенный адрес памяти
		/// </summary>
		/// <param name="command">комманда</param>
		/// <param name="address">начальный адрес</param>
		/// <param name="dataToWrite">данные</param>
		/// <param name="access">доступ</param>
		void writeToAddress(Byte command, Int32 address, Byte[] dataToWrite, Boolean access)
		{
			// The packet is the 4 address bytes in BitConverter byte order followed by the data,
			// so its length is 4 + dataToWrite.Length.
			Byte[] adrByte = BitConverter.GetBytes(address);
			Byte[] adrTmp = new Byte[4] { adrByte[0], adrByte[1], adrByte[2], adrByte[3] };

			Byte[] compByte = new Byte[adrTmp.Length + dataToWrite.Length];
			for (Int32 i = 0; i < dataToWrite.Length + adrTmp.Length; i++)
			{
				if (i < adrTmp.Length)
					compByte[i] = adrTmp[i];
				else
					compByte[i] = dataToWrite[i - adrTmp.Length];
			}

			wtp.WriteToPort(command, compByte, access);
		}

		/// <summary>
		/// Тип чтения в зависимости от нужного записываемого типа памяти
		/// </summary>
		/// <param name="command">Комманда</param>
		/// <param name="addressBegin">Адрес</param>
		/// <param name="length">Длина записываемого массива</param>
		void readBlock(Byte command, Int32 addressBegin, Int32 length, Boolean access)
		{
			// data.packetCommand selects grouped read packets (command 0xAA) instead of one
			// request per block.
			if (!data.packetCommand)
				readPoints_Simple(command, addressBegin, length, access);
			else
				readGroupCommand(command, addressBegin, length, access);
		}


        

        /// <summary>
        /// Чтение блоками
        /// </summary>
        /// <param name="command">Комманда</param>
        /// <param name="addressBegin">Адрес старта</param>
        /// <param name="length">Длина массива затираемой памяти</param>
        void readPoints_Simple(Byte command, Int32 addressBegin, Int32 length, Boolean access)
        {
            Int32[] addressIterator = calcPoints(addressBegin, length);

            Int32 len_test = addressIterator[addressIterator.Length - 1] - addressIterator[0];

            List<Byte> resultBuf = new List<Byte>();

            for (Int32 i = 0; i < addressIterator.Length - 1; i++)
            {
                Int32 lenBuf = ProtocolRCC.LenMaxData;

                if (i == addressIterator.Length - 2)
                    lenBuf = len_test - ProtocolRCC.LenMaxData * i;

                // The block's bytes are taken from data.resultReadPort right after this call, so
                // the call must finish the exchange before it returns.
                read_Simple(addressIterator[i], lenBuf, command, access && (i == 0), true);

                if (data.codeError == 0)
                    resultBuf.AddRange(data.resultReadPort);
                else
                {
                    // Code 300 keeps the blocks read so far as the result. Any other error returns
                    // without replacing data.resultReadPort.
                    if (data.codeError == 300)
                    {
                        data.resultReadPort = resultBuf.ToArray();
                        return;
                    }
                    else
                        return;
                }
            }

            data.resultReadPort = resultBuf.ToArray();
        }

        /// <summary>
        /// прокидывание в GUI шаг прогрессбара
        /// </summary>
        /// <param name="obj"></param>
        void port_getAnswer(Int32 obj)
        {
            progressChanged(1);
        }

		/// <summary>
		/// Чтение памяти p1400
		/// </summary>
		/// <param name="adrInt">адрес начала</param>
		/// <param name="lenInt">количество байт</param>
		/// <param name="command">команда</param>
		/// <param name="needAccess">нужно доступ</param>
		/// <param name="needReadAnswer">нужно читать ответ</param>
		void read_Simple(Int32 adrInt, Int32 lenInt, Byte command, Boolean needAccess, Boolean needReadAnswer)
		{
			Byte[] adr = BitConverter.GetBytes(adrInt);
			Byte[] len = BitConverter.GetBytes(lenInt);

			// Only the two low bytes of the length are sent, so a block length must fit in 16
			// bits.
			Byte[] addrandLen = new Byte[6] { adr[0], adr[1], adr[2], adr[3], len[0], len[1] };

			wtp.WriteToPort(command, addrandLen, needAccess);
		}


		/// <summary>
		/// Функция вызова агрегированного пакета чтения
		/// </summary>
		/// <param name="command"></param>
		/// <param name="addressBegin"></param>
		/// <param name="length"></param>
		void readGroupCommand(Byte command, Int32 addressBegin, Int32 length, Boolean access)
		{
			Byte[] result = new Byte[0];

			List<List<Byte>> packetGrCmd = createPacketCommand(command, addressBegin, length);

			for (Int32 i = 0; i < packetGrCmd.Count; i++)
			{
				// The first byte of each grouped packet is its command count and is passed on with
				// the packet.
				Int32 lenCmd = (Int32)packetGrCmd[i][0];

				wtp.WriteToPort((byte)Commands.Packet, packetGrCmd[i].ToArray(), access && (i == 0), lenCmd);

				// On an error, data.resultReadPort is not replaced with the blocks read so far.
				if (data.codeError != 0) return;

				result = result.Concat(data.resultReadPort).ToArray();
			}

			data.resultReadPort = result;
		}


		/// <summary>
		/// Формирование агрегированного пакета
		/// </summary>
		/// <param name="command">текущая комманда</param>
		/// <param name="addressBegin">начальный адрес пакета</param>
		/// <param name="length">длина пакета</param>
		/// <returns>массив комманд</returns>
		List<List<Byte>> createPacketCommand(Byte command, Int32 addressBegin, Int32 length)
		{
			List<List<Byte>> groupCommand = new List<List<Byte>>();

			Int32[] addressIterator = calcPoints(addressBegin, length);


			// A packet starts with two bytes: the command count, which grows as commands are
			// added, and the pause from data.pausePacket.
			groupCommand.Add(new List<Byte>());
			groupCommand[groupCommand.Count - 1].Add((Byte)0x00);							//место под количество объединенных комманд
			groupCommand[groupCommand.Count - 1].Add(data.pausePacket);							//добавляем паузу в мс

			// Each sub-command is this 2-byte length (7) plus the command, 4 address bytes and 2
			// length bytes, 9 bytes in all.
			Byte[] addLengthPacket = BitConverter.GetBytes((UInt16)0x0007);	//2байт		

			/*Для определения кол-ва комманд в пакете, добавляем значения аддреса и длины и комманды
			 все должно встать до конца пакета, в противном случае начинаем новый пакет
			*/

			for (Int32 i = 0; i < addressIterator.Length - 1; i++)
			{
				// A new packet starts once the current one reaches 998 bytes. With 9 bytes per
				// command a packet holds at most 111 commands: 2 + 111 * 9 = 1001 bytes.
				if (groupCommand[groupCommand.Count - 1].Count + 8 >= 1006) //проверяем что пакет закончен
				{
					groupCommand.Add(new List<Byte>());
					groupCommand[groupCommand.Count - 1].Add((Byte)0x00);					//место под количество объединенных комманд
					groupCommand[groupCommand.Count - 1].Add(data.pausePacket); 					//добавляем паузу в мс
				}

				groupCommand[groupCommand.Count - 1].AddRange(addLengthPacket);					//запихиваем длину пакета 7байт


				groupCommand[groupCommand.Count - 1].Add(command);                            //команду на чтение
				Byte[] adrRead = BitConverter.GetBytes(addressIterator[i]);
				groupCommand[groupCommand.Count - 1].AddRange(adrRead);                       //добавляем адрес начала

				if (i != addressIterator.Length - 2)//не последний
				{
					Byte[] lenDataArr = BitConverter.GetBytes((UInt16)ProtocolRCC.LenMaxData);
					groupCommand[groupCommand.Count - 1].AddRange(lenDataArr);                //добавляем длину
				}
				else //последний
				{
					Int32 addressBeg = addressIterator[addressIterator.Length - 2];
					Int32 addressEnd = addressIterator[addressIterator.Length - 1];
					Int32 len = addressEnd - addressBeg;
					Byte[] lenDataArr = BitConverter.GetBytes((UInt16)len);
					groupCommand[groupCommand.Count - 1].AddRange(lenDataArr);                //добавляем длину
				}

				groupCommand[groupCommand.Count - 1][0] += 1;            //увеличиваем на единицу количество добавленных команд

			}

			return groupCommand;
		}

		/// <summary>
		/// Расчет количества точек в агрегированном пакете
		/// </summary>
		/// <param name="addressBegin">адрес начала</param>
		/// <param name="length">длина</param>
		/// <returns>массив точек</returns>
		Int32[] calcPoints(Int32 addressBegin, Int32 length)
		{
			Int32 addressBeg = addressBegin;
			Int32 len_test = length;

			// Rounds the block count up. The points are the start of each block plus the end
			// address. With a block size of 100, length 250 gives b, b+100, b+200, b+250, and
			// length 100 gives b, b+100.
			Int32 countIterator = len_test / ProtocolRCC.LenMaxData;

			if ((countIterator * ProtocolRCC.LenMaxData) < len_test) countIterator++;
			else if ((countIterator * ProtocolRCC.LenMaxData) > len_test) countIterator--;

			Int32[] addressIterator = new Int32[countIterator + 1];
			addressIterator[0] = addressBeg;
			addressIterator[addressIterator.Length - 1] = addressBeg + len_test;


			Int32 address = addressIterator[0];

			if (countIterator > 1) //пишем пакетами
			{
				for (int i = 0; i < countIterator; i++)
				{
					addressIterator[i] = address;
					address += ProtocolRCC.LenMaxData;
				}
			}

			return addressIterator;
		}
	}
}
