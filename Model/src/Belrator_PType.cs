/*
 * Holds one PType record entirely as text in 22 string fields: STypeID_ and TypeID_, a ParID,
 * Leveal, Sonnum and Soncount, a user code, full name and NamePy, BarCode, Standard, Type, Area
 * and Unit1, colour and size id lists, UseLifeDay, PerMitNo, a comment and three obligate slots.
 * Each field sits behind a plain get/set pair that stores whatever is assigned, with no parsing or
 * checking. [Serializable] lets the runtime binary serializer write all fields. Each accessor is
 * marked NoInlining, so the JIT keeps it a separate call. Unlike the two Belrator record classes
 * above, it has no Num and no DBTimesTamp.
 */
namespace Model
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class Belrator_PType
    {
        /// <summary>
        /// STypeID_ and TypeID_ are two separate ids, and nothing in this class ties one to the
        /// other or checks that either is set.
        /// </summary>
        private string _stypeid_;
        private string _typeid_;
        /// <summary>
        /// ParID is plain text, and this class does not check that it matches the TypeID_ of any
        /// other record.
        /// </summary>
        private string _parid;
        /// <summary>
        /// Leveal, Sonnum and Soncount are strings here, but the same-named members in
        /// Belrator_ManageRecommended are decimal?. Moving a value across means parsing it, and
        /// null or non-numeric text has no defined conversion in this class.
        /// </summary>
        private string _leveal;
        private string _sonnum;
        private string _soncount;
        /// <summary>
        /// UserCode, FullName and NamePy are independent strings; setting one never updates the
        /// others, so they can disagree.
        /// </summary>
        private string _usercode;
        private string _fullname;
        /// <summary>
        /// BarCode is kept as text, so a code such as "0012" keeps its leading zeros, which a
        /// numeric type would drop.
        /// </summary>
        private string _barcode;
        private string _standard;
        private string _type;
        private string _area;
        private string _namepy;
        /// <summary>
        /// Unit1 is a single unit string with no fixed set of allowed values.
        /// </summary>
        private string _unit1;
        /// <summary>
        /// ColorIdList and SizeIdList are each one string, not a collection; this class neither
        /// splits nor checks them, so any separator format is left to the code that writes and
        /// reads them.
        /// </summary>
        private string _coloridlist;
        private string _sizeidlist;
        /// <summary>
        /// UseLifeDay is text, so a day count such as "30" must be parsed before any date
        /// arithmetic; an empty or non-numeric value has no defined meaning here.
        /// </summary>
        private string _uselifeday;
        private string _permitno;
        private string _comment;
        /// <summary>
        /// The three obligate fields are free text slots with no rule on their content; they are
        /// stored exactly as assigned.
        /// </summary>
        private string _obligate;
        private string _obligate1;
        private string _obligate2;

        /// <summary>
        /// The constructor sets nothing, so all 22 string fields start null until assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Belrator_PType()
        {
        }

        public string STypeID_
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _stypeid_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _stypeid_ = value;
            }
        }

        public string TypeID_
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _typeid_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _typeid_ = value;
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

        public string Leveal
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

        public string Sonnum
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

        public string Soncount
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

        public string BarCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _barcode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _barcode = value;
            }
        }

        public string Standard
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _standard;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _standard = value;
            }
        }

        /// <summary>
        /// Inside this class the simple name Type refers to this property, so System.Type has to be
        /// written in full here.
        /// </summary>
        public string Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _type;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _type = value;
            }
        }

        public string Area
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _area;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _area = value;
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

        public string Unit1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _unit1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _unit1 = value;
            }
        }

        public string ColorIdList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _coloridlist;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _coloridlist = value;
            }
        }

        public string SizeIdList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _sizeidlist;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _sizeidlist = value;
            }
        }

        public string UseLifeDay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _uselifeday;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _uselifeday = value;
            }
        }

        public string PerMitNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _permitno;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _permitno = value;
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
    }
}
