/*
 * Carries one promotion content record: an int Num, text for the content id, title, body, content
 * time, time, employee, priority and comment, a DateTime DBTimesTamp, and five obligate text
 * slots. Each value sits in a private field behind a plain get/set pair with no checks, so null,
 * empty or badly formed strings are stored exactly as assigned. [Serializable] lets the runtime
 * binary serializer write all sixteen fields. Each accessor is marked NoInlining, so the JIT keeps
 * it a real call.
 */
namespace Model
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class Belrator_ManagePromotion
    {
        /// <summary>
        /// Num is an int, so it has no null state; an unset Num and one explicitly set to 0 cannot
        /// be told apart.
        /// </summary>
        private int _num;
        /// <summary>
        /// ContentID_ is text, so ids compare as strings; "007" and "7" are different values here
        /// even though they would be equal as numbers.
        /// </summary>
        private string _contentid_;
        private string _contenttitle;
        private string _content;
        /// <summary>
        /// ContentTime, Time and DBTimesTamp are three separate values with no rule linking them,
        /// so setting one leaves the other two unchanged.
        /// </summary>
        private string _contenttime;
        private string _time;
        private string _employeeid;
        private string _employeename;
        /// <summary>
        /// Priority is a string, so ordering by it orders text: "10" sorts before "9".
        /// </summary>
        private string _priority;
        /// <summary>
        /// DBTimesTamp is a DateTime struct, so a new instance holds DateTime.MinValue rather than
        /// null until it is assigned.
        /// </summary>
        private DateTime _dbtimestamp;
        private string _comment;
        /// <summary>
        /// The five obligate fields are free text slots; this class stores whatever is set and puts
        /// no rule on their content.
        /// </summary>
        private string _obligate;
        private string _obligate1;
        private string _obligate2;
        private string _obligate3;
        private string _obligate4;

        /// <summary>
        /// The constructor does no work, so callers must assign every property they need; each
        /// string starts null until set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Belrator_ManagePromotion()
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

        public string ContentID_
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _contentid_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _contentid_ = value;
            }
        }

        public string ContentTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _contenttitle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _contenttitle = value;
            }
        }

        public string Content
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _content;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _content = value;
            }
        }

        public string ContentTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _contenttime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _contenttime = value;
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
        /// The getter hands back a copy of the DateTime struct, so changing the returned value does
        /// not change the stored one unless it is assigned back through the setter.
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
