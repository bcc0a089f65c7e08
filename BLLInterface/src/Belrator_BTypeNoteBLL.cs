/*
 * Forwards note queries, inserts and completions to the static DataSaveAPI.UpdateBTypeNote.Data
 * methods, passing every argument through unchanged and returning the result as given. Nothing is
 * stored between calls. The nested GetDataa type is the row shape the query returns.
 */
using DBUtility;
using System.Collections.Generic;
using Model;

namespace BLL.Interface
{
     public class Belrator_BTypeNoteBLL
    {
          /// <summary>
          /// Field-only record in which every value is a string, including the dates and State. The
          /// data layer fills it, and GetBelrator_BTypeNote returns a list of it.
          /// </summary>
          public class GetDataa
          {
              public string NoteID;
              public string UserID;
              public string UserName;
              public string BTypeID;
              public string BTypeName;
              public string NoteDate;
              public string Content;
              public string State;
              public string CompleteDate;
              public string UserID2;
              public string UserName2;
          }
          /// <summary>
          /// Inside this class GetDataa resolves to the nested type above, so the data layer must
          /// build and return lists of exactly that type.
          /// </summary>
          public List<GetDataa> GetBelrator_BTypeNote(string DbName, string EditionName, string LoginID, string BTypeID, string BeginDate, string EndDate, string State, string UserID)
          {
              return DataSaveAPI.UpdateBTypeNote.Data.GetBelrator_BTypeNote(DbName, EditionName, LoginID, BTypeID, BeginDate, EndDate, State, UserID);
          }
          public bool InsertData(string DbName, string EditionName, string LoginID, string BtypeId, string Content, string Comment)
          {
              return DataSaveAPI.UpdateBTypeNote.Data.InsertData(DbName, EditionName, LoginID, BtypeId, Content,Comment);
          }
          /// <summary>
          /// The bool result is the one the data layer reports, with no check added here.
          /// </summary>
          public bool FinishData(string DbName, string EditionName, string LoginID, string NoteID, string Comment)
          {
              return DataSaveAPI.UpdateBTypeNote.Data.FinishData(DbName, EditionName, LoginID, NoteID,Comment);
          }
       }
}
