/*
 * Declares GetEtypeArCastReport in BLL.Interface as a class without members.
 */
using DBUtility;
using DBUtility.InterfaceDB;
using ProPublic = KCUtil.util;
using Model;
using KCUtil;

namespace BLL.Interface
{
   public class GetEtypeArCastReport
    {
    }
}
