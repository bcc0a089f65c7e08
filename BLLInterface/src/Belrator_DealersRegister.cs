/*
 * Forwards registration to the static Register of DBUtility.PhoneInterface.Belrator_Data, which
 * also takes EditionName, unlike the instance Register used by Belrator_Data. This class holds no
 * state.
 */
using Maticsoft.Common;
using Model;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace BLL.Interface
{
    /// <summary>
	/// Belrator_DealersRegister
	/// </summary>
	public class Belrator_DealersRegister
    {
        public string Register(string DbName,string EditionName, string ifupdate, string Phonenum, string PhoneType, string PhoneTel, string loginid, string loginname, string UsePeople)
        {
            return DBUtility.PhoneInterface.Belrator_Data.Register( DbName,EditionName, ifupdate,Phonenum, PhoneType, PhoneTel, loginid, loginname, UsePeople);
            
        }
    }
}
