/*
 * Holds one SType record as a set of string properties, each a direct wrapper over its own private
 * field with no validation, so values leave exactly as they were set and unset ones read as null.
 */
using System;

namespace Model
{
    public class SType
    {
        private string _typeid_;
        private string _type;
        private string _typename;
        private string _parid;
        private string _leveal;
        private string _sonnum;
        private string _soncount;
        private string _usercode;
        private string _fullname;
        private string _address;
        private string _person;
        private string _tel;
        private string _mophone;
        private string _namepy;
        private string _comment;

        private string _IxveRixMaxNumber;
        public string IxveRixMaxNumber
        {
            get { return _IxveRixMaxNumber; }
            set { _IxveRixMaxNumber = value; }
        }
        public string TypeID_
        {
            get { return _typeid_; }
            set { _typeid_ = value; }
        }

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public string TypeName
        {
            get { return _typename; }
            set { _typename = value; }
        }
        /// <summary>
        /// ParID, Leveal, Sonnum and Soncount are strings that nothing in the class keeps
        /// consistent with each other or with TypeID_, so any relation among records must be kept
        /// by the code that fills them.
        /// </summary>
        public string ParID
        {
            get { return _parid; }
            set { _parid = value; }
        }

        public string Leveal
        {
            get { return _leveal; }
            set { _leveal = value; }
        }

        public string Sonnum
        {
            get { return _sonnum; }
            set { _sonnum = value; }
        }
        public string Soncount
        {
            get { return _soncount; }
            set { _soncount = value; }
        }

        public string UserCode
        {
            get { return _usercode; }
            set { _usercode = value; }
        }

        public string FullName
        {
            get { return _fullname; }
            set { _fullname = value; }
        }

        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        public string Person
        {
            get { return _person; }
            set { _person = value; }
        }

        /// <summary>
        /// Tel and MoPhone accept any text, including empty strings; no phone format is enforced.
        /// </summary>
        public string Tel
        {
            get { return _tel; }
            set { _tel = value; }
        }

        public string MoPhone
        {
            get { return _mophone; }
            set { _mophone = value; }
        }

        /// <summary>
        /// NamePy is stored apart from TypeName and FullName and is not derived from them here, so
        /// changing a name does not update it.
        /// </summary>
        public string NamePy
        {
            get { return _namepy; }
            set { _namepy = value; }
        }

        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
    }
}
