/*
 * Holds one control field entry as seven strings: Nub, fieldvalue, fieldfullname, fieldname,
 * istop, Comment and Cstatus. Each sits behind a plain get/set pair with NoInlining accessors and
 * no check on what is stored.
 */
namespace Model
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// This class is not marked [Serializable]. Putting it in a graph that is written by the
    /// runtime binary serializer throws a SerializationException.
    /// </summary>
    public class Belrator_PtypeControlFieldEntity
    {
        /// <summary>
        /// Nub is text like the other fields, and this class keeps no uniqueness rule for it across
        /// entries.
        /// </summary>
        private string _nub;
        private string _fieldvalue;
        private string _fieldfullname;
        private string _fieldname;
        /// <summary>
        /// istop is a string rather than a bool, so flag values compare as text; "1", "true" and
        /// "True" are three different values to a string equality test.
        /// </summary>
        private string _istop;
        private string _comment;
        /// <summary>
        /// Cstatus is free text, and this class enforces no fixed set of status values.
        /// </summary>
        private string _cstatus;

        public string Nub
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _nub;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _nub = value;
            }
        }

        public string fieldvalue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _fieldvalue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _fieldvalue = value;
            }
        }

        public string fieldfullname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _fieldfullname;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _fieldfullname = value;
            }
        }

        public string fieldname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _fieldname;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _fieldname = value;
            }
        }

        public string istop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _istop;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _istop = value;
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

        public string Cstatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cstatus;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _cstatus = value;
            }
        }

        /// <summary>
        /// The constructor sets nothing, so all seven fields start null; reading fieldvalue before
        /// it is set returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Belrator_PtypeControlFieldEntity()
        {
        }
    }
}
