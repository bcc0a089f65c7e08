/*
 * Carries eight string values through the implicit parameterless constructor and paired accessors
 * that store and return each argument unchanged, null and empty included. Nothing here parses
 * signbegindate, signenddate or signweeks, or checks that the begin value comes before the end
 * value. Any format or range rules therefore belong to whoever fills or reads an instance. No
 * member reads or updates another, so values can be assigned in any order.
 */
using System.Runtime.CompilerServices;

namespace Model
{
	public class Belrator_AutoSignSet
	{
		private string _num;

		private string _billnumberid;

		private string _signbegindate;

		private string _signenddate;

		private string _signweeks;

		private string _loginname;

		private string _loginid;

		private string _xiwamaxtime;

		public string Num
		{
			// NoInlining on every accessor stops the JIT from inlining it, so each access stays a
			// real call; the attribute has no effect on what is stored or returned.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._num;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._num = value;
			}
		}

		/// <summary>
		/// Like the same-named property on Belrator_ARight, this name is lowercase, and code
		/// copying between the two classes by name relies on that spelling.
		/// </summary>
		public string xiwamaxtime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._xiwamaxtime;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._xiwamaxtime = value;
			}
		}

		public string billnumberid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._billnumberid;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._billnumberid = value;
			}
		}

		public string signbegindate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._signbegindate;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._signbegindate = value;
			}
		}

		public string signenddate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._signenddate;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._signenddate = value;
			}
		}

		/// <summary>
		/// This value is stored as text like the rest, and assignment enforces no numeric range or
		/// format on it.
		/// </summary>
		public string signweeks
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._signweeks;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._signweeks = value;
			}
		}

		public string loginname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._loginname;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._loginname = value;
			}
		}

		public string loginid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._loginid;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._loginid = value;
			}
		}
	}
}
