/*
 * Holds four string values per instance behind plain get and set accessors, with no validation,
 * conversion or defaults, so each value stays null until assigned. Every accessor carries
 * NoInlining, so the JIT keeps each read and write as a separate method call.
 */
using System.Runtime.CompilerServices;

namespace Model
{
	public class Belrator_ARight
	{
		private string _etypeid;

		private string _rightid;

		private string _rstate;

		private string _xiwamaxtime;

		/// <summary>
		/// The lowercase property name is public surface, and renaming it changes the name every
		/// caller binds to.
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

		public string Etypeid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._etypeid;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._etypeid = value;
			}
		}

		public string RightID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._rightid;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._rightid = value;
			}
		}

		public string RState
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._rstate;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._rstate = value;
			}
		}
	}
}
