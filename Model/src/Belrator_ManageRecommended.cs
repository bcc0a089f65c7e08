/*
 * Carries one recommended-item record: an int Num, PTypeID_ and ParID as text, three nullable
 * decimal counters, code, names, price and image address as text, time and employee fields, a
 * priority, a DateTime DBTimesTamp, a comment and five obligate slots. Each value sits in a
 * private field behind a plain get/set pair that stores whatever is assigned, with no parsing or
 * range check. [Serializable] lets the runtime binary serializer write every field, nullable
 * decimals included. Each accessor is marked NoInlining, so the JIT keeps it a separate call.
 */
namespace Model
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class Belrator_ManageRecommended
    {
        /// <summary>
        /// Num is an int, so it cannot be null; an unset Num reads as 0, the same as one set to 0.
        /// </summary>
        private int _num;
        private string _ptypeid_;
        /// <summary>
        /// ParID is stored as text, and this class does not check that it matches the PTypeID_ of
        /// any other record.
        /// </summary>
        private string _parid;
        /// <summary>
        /// These three are decimal?, so null (no value) is kept apart from 0. Belrator_PType stores
        /// its members of the same names as strings, so copying between the two types needs parsing
        /// one way and formatting the other.
        /// </summary>
        private decimal? _leveal;
        /// <summary>
        /// Sonnum and Soncount are kept apart, and nothing here keeps them consistent with each
        /// other or with Leveal; setting one leaves the other two as they were.
        /// </summary>
        private decimal? _sonnum;
        private decimal? _soncount;
        private string _usercode;
        private string _fullname;
        /// <summary>
        /// NamePy is stored on its own, and setting FullName does not update it, so the two can
        /// disagree.
        /// </summary>
        private string _namepy;
        /// <summary>
        /// Price is a string, not a number, so arithmetic needs parsing first; "12.50" and "12.5"
        /// compare unequal as text though they parse to the same decimal.
        /// </summary>
        private string _price;
        /// <summary>
        /// ImagesAddress is free text; the class does not check its form or whether anything exists
        /// at that address.
        /// </summary>
        private string _imagesaddress;
        private string _time;
        private string _employeeid;
        private string _employeename;
        /// <summary>
        /// Priority is text, so ordering by it orders strings: "10" sorts before "9".
        /// </summary>
        private string _priority;
        /// <summary>
        /// DBTimesTamp is a DateTime struct, so it holds DateTime.MinValue until assigned and never
        /// reads as null.
        /// </summary>
        private DateTime _dbtimestamp;
        private string _comment;
        /// <summary>
        /// The five obligate fields are free text slots with no rule on their content; they are
        /// stored exactly as assigned.
        /// </summary>
        private string _obligate;
        private string _obligate1;
        private string _obligate2;
        private string _obligate3;
        private string _obligate4;

        /// <summary>
        /// Nothing is initialised here, so Leveal, Sonnum and Soncount start null and every string
        /// field starts null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Belrator_ManageRecommended()
        {
        }

        public int Num
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _num;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _num = value;
            }
        }

        public string PTypeID_
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _ptypeid_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ptypeid_ = value;
            }
        }

        public string ParID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _parid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _parid = value;
            }
        }

        /// <summary>
        /// Returns the nullable as stored. Reading .Value on a null result throws
        /// InvalidOperationException, so callers check HasValue or use GetValueOrDefault, which
        /// gives 0 for null.
        /// </summary>
        public decimal? Leveal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _leveal;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _leveal = value;
            }
        }

        /// <summary>
        /// Like Leveal, this can return null, and arithmetic on a null decimal? yields null instead
        /// of throwing; for example Sonnum + 1 is null when Sonnum is unset.
        /// </summary>
        public decimal? Sonnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _sonnum;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _sonnum = value;
            }
        }

        public decimal? Soncount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _soncount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _soncount = value;
            }
        }

        public string UserCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _usercode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _usercode = value;
            }
        }

        public string FullName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _fullname;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _fullname = value;
            }
        }

        public string NamePy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _namepy;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _namepy = value;
            }
        }

        public string Price
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _price;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _price = value;
            }
        }

        public string ImagesAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _imagesaddress;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _imagesaddress = value;
            }
        }

        public string Time
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _time;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _time = value;
            }
        }

        public string EmployeeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _employeeid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _employeeid = value;
            }
        }

        public string EmployeeName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _employeename;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _employeename = value;
            }
        }

        public string Priority
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _priority;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _priority = value;
            }
        }

        /// <summary>
        /// The getter returns a copy of the struct, so changes to the returned value are lost
        /// unless it is assigned back through the setter.
        /// </summary>
        public DateTime DBTimesTamp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _dbtimestamp;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _dbtimestamp = value;
            }
        }

        public string Comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _comment;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _comment = value;
            }
        }

        public string obligate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _obligate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _obligate = value;
            }
        }

        public string obligate1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _obligate1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _obligate1 = value;
            }
        }

        public string obligate2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _obligate2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _obligate2 = value;
            }
        }

        public string obligate3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _obligate3;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _obligate3 = value;
            }
        }

        public string obligate4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _obligate4;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _obligate4 = value;
            }
        }
    }
}
