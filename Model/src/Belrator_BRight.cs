/*
 * Holds four string values for one record; each property only stores and returns its private
 * field, with no checks or conversion, so any unset value reads as null.
 */
namespace Model
{
	public  class Belrator_BRight
	{
	  
		private string  _etypeid;
		
		private string  _rightid;
		
		private string  _rstate;
		
		private string _xiwamaxtime;

		public string xiwamaxtime
		{
			set { _xiwamaxtime = value; }
			get { return _xiwamaxtime; }
		}
		
		
		public string Etypeid
		{
			set{ _etypeid=value;}
			get{return _etypeid;}
		}
		
		public string RightID
		{
			set{ _rightid=value;}
			get{return _rightid;}
		}
		
		public string RState
		{
			set{ _rstate=value;}
			get{return _rstate;}
		}
		
	}
}
