/*
 * Serves attendance for phone clients by passing each call to one data-access object and handing
 * back its result unchanged. Two nested record types carry the answers. GetUserKaoQinStateData
 * holds today's clock-in and clock-out state, and GetUserKaoQinStateAllData holds one detail row
 * with both clock events, their place, notes and up to three photos each. Every value in both
 * types is a string whose backing field starts as "", so the data layer fills them as text and
 * nothing is parsed here. The list and state queries return these nested types exactly as the data
 * layer builds them, with no conversion step in between.
 */
using System.Collections.Generic;
using Model;
using Model.JsonClass;
using DBUtility;
namespace BLL.Interface
{
    /// <summary>
    /// Attendance operations for phone clients.
    /// </summary>
    public class Belrator_UserKaoQin
    {
        /// <summary>
        /// One data-access instance per business object.
        /// </summary>
        private readonly DBUtility.PhoneInterface.Belrator_UserKaoQin dal = new DBUtility.PhoneInterface.Belrator_UserKaoQin();

        /// <summary>
        /// Today's clock-in and clock-out state for one user, as text.
        /// </summary>
        public class GetUserKaoQinStateData
        {
            /// <summary>
            /// Every field starts as an empty string, so a serialised result never carries null for
            /// a field that was never set.
            /// </summary>
            private string signIn = "";
            /// <summary>
            /// The state and timer fields hold whatever text the data layer puts in; nothing here
            /// checks a status value or parses a time.
            /// </summary>
            private string signInState = "";
            private string signInTimer = "";
            private string signInSay = "";
            /// <summary>
            /// The clock-out group repeats the clock-in group field for field: flag, state, time
            /// and note.
            /// </summary>
            private string signOut = "";
            private string signOutState = "";
            private string signOutTimer = "";
            private string signOutSay = "";

            /// <summary>
            /// Each property passes straight through to its field, so the "" default lasts only
            /// until a caller assigns a value: setting null stores null, and the getter then
            /// returns null.
            /// </summary>
            public string SignIn
            {
                get { return signIn; }
                set { signIn = value; }
            }

            public string SignInState
            {
                get { return signInState; }
                set { signInState = value; }
            }

            public string SignInTimer
            {
                get { return signInTimer; }
                set { signInTimer = value; }
            }

            /// <summary>
            /// The note text for the clock-in is held here; SubmitKaoQinSay below is the call that
            /// sends such a note.
            /// </summary>
            public string SignInSay
            {
                get { return signInSay; }
                set { signInSay = value; }
            }

            public string SignOut
            {
                get { return signOut; }
                set { signOut = value; }
            }

            public string SignOutState
            {
                get { return signOutState; }
                set { signOutState = value; }
            }

            public string SignOutTimer
            {
                get { return signOutTimer; }
                set { signOutTimer = value; }
            }

            public string SignOutSay
            {
                get { return signOutSay; }
                set { signOutSay = value; }
            }
        }

        /// <summary>
        /// 考勤明细
        /// </summary>
        public class GetUserKaoQinStateAllData
        {
            /// <summary>
            /// Defaults to empty so an unset field serialises as "" rather than null.
            /// </summary>
            string loginID = "";

            /// <summary>
            /// LoginID and LoginName say whose row this is; nothing in this type ties a list of
            /// rows to a single login.
            /// </summary>
            public string LoginID
            {
                get { return loginID; }
                set { loginID = value; }
            }
            string loginName = "";

            public string LoginName
            {
                get { return loginName; }
                set { loginName = value; }
            }
            /// <summary>
            /// Date and Week are separate strings, and nothing here keeps Week in step with Date,
            /// so whoever fills the row must set both.
            /// </summary>
            string date = "";

            public string Date
            {
                get { return date; }
                set { date = value; }
            }
            string week = "";

            public string Week
            {
                get { return week; }
                set { week = value; }
            }

            #region 上班签到数据

            /// <summary>
            /// The public name of this field is SingInID, spelt that way. Renaming it changes the
            /// serialised key that clients read.
            /// </summary>
            string signInID = "";

            public string SingInID
            {
                get { return signInID; }
                set { signInID = value; }
            }
            /// <summary>
            /// Time and state here are the same kind of text as in GetUserKaoQinStateData, but they
            /// sit on a detail row for any date, not just today.
            /// </summary>
            string signInTimer = "";

            public string SignInTimer
            {
                get { return signInTimer; }
                set { signInTimer = value; }
            }
            string signInState = "";

            public string SignInState
            {
                get { return signInState; }
                set { signInState = value; }
            }
            /// <summary>
            /// Coordinates are kept as text, so no parsing or range check happens here.
            /// </summary>
            string signInLongitude = "";

            public string SignInLongitude
            {
                get { return signInLongitude; }
                set { signInLongitude = value; }
            }
            /// <summary>
            /// Latitude is a string of its own beside Longitude, so a half-filled pair is possible
            /// and readers should check both.
            /// </summary>
            string signInLatitude = "";

            public string SignInLatitude
            {
                get { return signInLatitude; }
                set { signInLatitude = value; }
            }
            string signInAddress = "";

            public string SignInAddress
            {
                get { return signInAddress; }
                set { signInAddress = value; }
            }
            /// <summary>
            /// The clock-in note on a detail row, the same kind of text that SubmitKaoQinSay sends.
            /// </summary>
            string signInSay = "";

            public string SignInSay
            {
                get { return signInSay; }
                set { signInSay = value; }
            }
            /// <summary>
            /// Up to three photos per sign-in, each held in its own field.
            /// </summary>
            string signInImage1 = "";

            public string SignInImage1
            {
                get { return signInImage1; }
                set { signInImage1 = value; }
            }
            string signInImage2 = "";

            public string SignInImage2
            {
                get { return signInImage2; }
                set { signInImage2 = value; }
            }
            string signInImage3 = "";

            public string SignInImage3
            {
                get { return signInImage3; }
                set { signInImage3 = value; }
            }

            #endregion

            #region 下班签到数据

            /// <summary>
            /// The clock-out fields mirror the clock-in block one for one. Keep both blocks in step
            /// when adding a field.
            /// </summary>
            string signOutID = "";

            public string SignOutID
            {
                get { return signOutID; }
                set { signOutID = value; }
            }
            string signOutTimer = "";

            public string SignOutTimer
            {
                get { return signOutTimer; }
                set { signOutTimer = value; }
            }
            string signOutState = "";

            public string SignOutState
            {
                get { return signOutState; }
                set { signOutState = value; }
            }
            /// <summary>
            /// Clock-out coordinates are text too, with the same half-filled-pair risk as the
            /// clock-in ones.
            /// </summary>
            string signOutLongitude = "";

            public string SignOutLongitude
            {
                get { return signOutLongitude; }
                set { signOutLongitude = value; }
            }
            string signOutLatitude = "";

            public string SignOutLatitude
            {
                get { return signOutLatitude; }
                set { signOutLatitude = value; }
            }
            string signOutAddress = "";

            public string SignOutAddress
            {
                get { return signOutAddress; }
                set { signOutAddress = value; }
            }
            string signOutSay = "";

            public string SignOutSay
            {
                get { return signOutSay; }
                set { signOutSay = value; }
            }
            /// <summary>
            /// The three clock-out photo fields follow the clock-in photo fields one for one.
            /// </summary>
            string signOutImage1 = "";

            public string SignOutImage1
            {
                get { return signOutImage1; }
                set { signOutImage1 = value; }
            }
            string signOutImage2 = "";

            public string SignOutImage2
            {
                get { return signOutImage2; }
                set { signOutImage2 = value; }
            }
            string signOutImage3 = "";

            public string SignOutImage3
            {
                get { return signOutImage3; }
                set { signOutImage3 = value; }
            }

            #endregion
        }

        /// <summary>
        /// 考勤明细
        /// </summary>
        public List<GetUserKaoQinStateAllData> GetUserKaoQinList(string DbName, string LoginID, string BeginDate, string EndDate, string OneSelf, string UseID, string State)
        {
            // The data layer's list is returned as it comes, typed as the nested
            // GetUserKaoQinStateAllData, so any change to that type changes what the data layer
            // fills. BeginDate and EndDate are passed on unparsed.
            return dal.GetUserKaoQinList(DbName, LoginID, BeginDate, EndDate, OneSelf, UseID, State);
        }

        /// <summary>
        /// 考勤打卡
        /// </summary>
        public List<ReturnList> SubmitUserKaoQin(string DbName, string EditionName, string LoginID, string SignType, string Longitude, string Latitude, string Address, string Distance, string Image1, string Image2, string Image3, string SAY, string PhoneNum)
        {
            // Every input, coordinates and distance included, is passed on as text; the data layer
            // decides what is checked and what goes into the ReturnList result.
            return dal.SubmitUserKaoQin(DbName, EditionName, LoginID, SignType, Longitude, Latitude, Address, Distance, Image1, Image2, Image3, SAY, PhoneNum);
        }

        /// <summary>
        /// 考勤说明
        /// </summary>
        public List<ReturnList> SubmitKaoQinSay(string DbName, string LoginID, string SignType, string SignID, string Say, string Date)
        {
            // SignType, SignID and Date are passed on together with the note, all as strings.
            return dal.SubmitKaoQinSay(DbName, LoginID, SignType, SignID, Say, Date);
        }

        /// <summary>
        /// 今天的考勤状态
        /// </summary>
        public List<GetUserKaoQinStateData> GetUserKaoQinState(string DbName, string LoginID)
        {
            // A list comes back even for today's state, so callers read an element of it rather
            // than a single object.
            return dal.GetUserKaoQinState(DbName, LoginID);
        }
    }
}
