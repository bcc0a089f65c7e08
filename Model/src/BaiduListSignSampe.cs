/*
 * Holds one sign record as plain text: longitude, latitude, an employee name, an address, a time
 * and a Btypename, with no parsing or checking of any of them. The [Serializable] attribute lets
 * the runtime binary serializer write all six private fields. Every accessor is marked NoInlining,
 * so the JIT keeps each get and set as a separate call rather than folding it into the caller.
 */
namespace Model
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class BaiduListSignSampe
    {
        // Fields
        private string _longitude;
        private string _latitude;
        private string _EmployeeName;
        private string _Address;
        /// <summary>
        /// Time is free text with no format check, so comparing two values compares strings; for
        /// example "9:00" sorts after "10:00".
        /// </summary>
        private string _Time;
        private string _btypename;

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BaiduListSignSampe()
        {
        }

        // Properties
        public string longitude
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _longitude;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _longitude = value;
            }
        }
        /// <summary>
        /// Btypename stores whatever string is assigned, including null, and is not linked to any
        /// other field in this class.
        /// </summary>
        public string Btypename
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _btypename;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _btypename = value;
            }
        }

        public string latitude
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _latitude;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _latitude = value;
            }
        }

        public string EmployeeName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _EmployeeName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _EmployeeName = value;
            }
        }

        public string Address
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Address;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Address = value;
            }
        }

        public string Time
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Time;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Time = value;
            }
        }
    }
}
