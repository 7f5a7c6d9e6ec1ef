/*
 * Contract for serial-number records keyed by int NoID: CRUD and listings. Further calls each take
 * a mac string to look up, activate, record, or check the end or expiry of a serial, and one
 * returns the user's serial as text.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ScaleDataGather.Model;
namespace ScaleDataGather.IDAL
{
	/// <summary>
	/// 接口层serial_number
	/// </summary>
	public interface Ixmsdd_serial_number
	{
		bool Exists(int NoID);
		int Add(brareto_serial_number model);
		void Update(brareto_serial_number model);
		void Delete(int NoID);
		brareto_serial_number GetModel(int NoID);
		int Overdue(string mac);
		DataSet GetList(string strWhere);
		DataSet GetList(int Top, string strWhere, string filedOrder);
		bool GetSerialByMAC(string mac);
		bool SerialIsEnd(string mac);
		int SerialActivation(string mac, string SerialNo);
		int RecordSoftInfo(string mac);
		bool UnSerialIsEnd(string mac);
		string GetUserSerial(string mac);
	}
}
